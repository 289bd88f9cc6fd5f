using UnityEngine.Purchasing;

/// <summary>
/// Base of the boost packs. Each pack adds charges, so it can be bought again and again.
/// </summary>
public abstract class AbstractBoostIAPProduct : IIAPProduct
{
	public abstract string id { get; }

	public ProductType type
	{
		get { return ProductType.Consumable; }
	}

	public virtual void Activate()
	{
	}
}
