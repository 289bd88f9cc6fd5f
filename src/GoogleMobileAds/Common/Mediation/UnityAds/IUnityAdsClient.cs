/*
 * Contract for passing the user's GDPR consent choice to Unity Ads.
 */
namespace GoogleMobileAds.Common.Mediation.UnityAds {
    public interface IUnityAdsClient {
        void SetGDPRConsentMetaData(bool consent);
    }
}
