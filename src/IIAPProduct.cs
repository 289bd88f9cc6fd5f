/*
 * Purchasable product described by an id and a Unity Purchasing ProductType, with an Activate
 * call.
 */
using UnityEngine.Purchasing;

public interface IIAPProduct
{
    string id { get; }

    ProductType type { get; }

    void Activate();
}
