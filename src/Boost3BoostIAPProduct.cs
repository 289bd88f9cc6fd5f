/*
 * Adds 100 purchased boosts after the base activation. The id is the lowercased app identifier
 * with a suffix, computed once when the class loads.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Boost3BoostIapProduct : AbstractBoostIAPProduct
{
	public static readonly string productId = (Application.identifier + ".boost_3").ToLower();

	public override string id
	{
		get { return productId; }
	}

	public override void Activate()
	{
		base.Activate();

		var contexts = Contexts.sharedInstance;
		contexts.gameState.ReplacePurchasedBoosts(contexts.gameState.purchasedBoosts.value + 100);
	}
}
