/*
 * Purchased product whose activation runs the base step first and then adds 5 to the game-state
 * purchased-boost count. Its id is the lowercased app identifier plus a suffix.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Boost1BoostIapProduct : AbstractBoostIAPProduct
{
	public static readonly string productId = (Application.identifier + ".boost_1").ToLower();

	public override string id
	{
		get { return productId; }
	}

	public override void Activate()
	{
		base.Activate();

		var contexts = Contexts.sharedInstance;
		contexts.gameState.ReplacePurchasedBoosts(contexts.gameState.purchasedBoosts.value + 5);
	}
}
