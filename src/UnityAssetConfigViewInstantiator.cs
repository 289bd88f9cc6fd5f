/*
 * Creates views by cloning a GameObject looked up by name in the game's AssetService, parented
 * under the given transform, and returns the clone's IView component.
 */
using UnityEngine;

public class UnityAssetConfigViewInstantiator : IViewInstantiator {
	readonly Transform _parent;

	public UnityAssetConfigViewInstantiator(Transform parent) {
		_parent = parent;
	}

	static AssetService assetService { get { return GameServices.assetService; } }

	public IView Instantiate(string assetName) {
		var viewGO = assetService.Get<GameObject>(assetName);
		return Object.Instantiate(viewGO, _parent).GetComponent<IView>();
	}
}
