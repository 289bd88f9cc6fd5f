/*
 * Activating this product calls the base step and then adds 25 to the purchased-boost count. The
 * listener on that count then writes the new value to saved user data.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Boost2BoostIapProduct : AbstractBoostIAPProduct
{
	public static readonly string productId = (Application.identifier + ".boost_2").ToLower();

	public override string id
	{
		get { return productId; }
	}

	public override void Activate()
	{
		base.Activate();

		var contexts = Contexts.sharedInstance;
		contexts.gameState.ReplacePurchasedBoosts(contexts.gameState.purchasedBoosts.value + 25);
	}
}
