/*
 * Loads the saved purchased-boost count into game state at startup and then saves every new value
 * from purchases or spent charges. The listener is added after loading so the load is not written
 * back.
 */
using Entitas;

public sealed class SyncPurchasedBoostsSystem : IInitializeSystem, IPurchasedBoostsListener
{
	private readonly Contexts _contexts;

	public SyncPurchasedBoostsSystem(Contexts contexts)
	{
		_contexts = contexts;
	}

	private static UserDataService userDataService
	{
		get { return AppServices.userDataService; }
	}

	public void Initialize()
	{
		_contexts.gameState.SetPurchasedBoosts(userDataService.purchasedBoosts);

		var entity = _contexts.gameState.CreateEntity();
		entity.AddPurchasedBoostsListener(this);
	}

	public void OnPurchasedBoosts(GameStateEntity entity, int value)
	{
		userDataService.purchasedBoosts = value;
	}
}
