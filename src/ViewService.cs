/*
 * Creates and pools views per asset name, and links one to each entity reported through the asset
 * listener it registers.
 */
using System.Collections.Generic;
using DesperateDevs.Utils;
using Entitas;

public class ViewService : IAssetListener {

	readonly Contexts _contexts;
	readonly IViewInstantiator _viewInstantiator;
	readonly Dictionary<string, ObjectPool<IView>> _objectPools = new Dictionary<string, ObjectPool<IView>>();

	public ViewService(Contexts contexts, IViewInstantiator viewInstantiator) {
		_contexts = contexts;
		_viewInstantiator = viewInstantiator;
		// Registers this service as an asset listener on a new game entity, so asset changes reach
		// OnAsset.
		contexts.game.CreateEntity().AddAssetListener(this);
	}

	#region IAssetListener
	public void OnAsset(GameEntity entity, string value) {
		GetViewFromPool(value).Link(entity, _contexts.game);
	}
	#endregion

	public IView Instantiate(string assetName) {
		var view = _viewInstantiator.Instantiate(assetName);
		// PushToPool finds the pool through this name, so it must match the key the view was
		// created under.
		view.assetName = assetName;
		return view;
	}

	public IView GetViewFromPool(string assetName) {
		return getObjectPool(assetName)
			.Get();
	}

	public void PushToPool(IView view) {
		getObjectPool(view.assetName)
			.Push(view);
	}

	ObjectPool<IView> getObjectPool(string assetName) {
		ObjectPool<IView> objectPool;
		if (!_objectPools.TryGetValue(assetName, out objectPool)) {
			// One pool per asset name, created on first use; its factory builds new views through
			// Instantiate.
			objectPool = new ObjectPool<IView>(() => Instantiate(assetName), null);
			_objectPools.Add(assetName, objectPool);
		}
		return objectPool;
	}
}
