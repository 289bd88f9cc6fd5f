/*
 * A non-consumable purchase that, once activated, sets the noAds flag in user data and hides the
 * banner.
 */
using UnityEngine.Purchasing;
using UnityEngine;

public class NoAdsIAPProduct : IIAPProduct {

    /// <summary>
    /// The lower-cased bundle identifier plus .NoAds, so an identifier a.b gives a.b.noads.
    /// </summary>
    public static readonly string productId = string.Concat(Application.identifier, ".NoAds").ToLower();

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static AdService adService { get { return AppServices.adService; } }

    public string id { get { return productId; } }
    public ProductType type { get { return ProductType.NonConsumable; } }

    public void Activate() {
        userDataService.noAds = true;
        adService.HideBanner();
    }
}
