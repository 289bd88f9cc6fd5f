// Stand-in for the mediation adapters' client factories that src/GoogleMobileAds calls: the
// Vungle client keeps the consent status it was given; the Unity Ads client prints the consent.
using GoogleMobileAds.Api.Mediation.Vungle;
using GoogleMobileAds.Common.Mediation.UnityAds;
using GoogleMobileAds.Common.Mediation.Vungle;
using UnityEngine;

namespace GoogleMobileAds.Mediation
{
    public class VungleClientFactory
    {
        public static IVungleClient VungleInstance()
        {
            return new VungleClient();
        }

        class VungleClient : IVungleClient
        {
            VungleConsent _consentStatus = VungleConsent.UNKNOWN;

            public void UpdateConsentStatus(VungleConsent consentStatus)
            {
                _consentStatus = consentStatus;
                Debug.Log("[Ads] Vungle consent: " + consentStatus);
            }

            public VungleConsent GetCurrentConsentStatus()
            {
                return _consentStatus;
            }
        }
    }

    public class UnityAdsClientFactory
    {
        public static IUnityAdsClient UnityAdsInstance()
        {
            return new UnityAdsClient();
        }

        class UnityAdsClient : IUnityAdsClient
        {
            public void SetGDPRConsentMetaData(bool consent)
            {
                Debug.Log("[Ads] Unity Ads consent: " + consent);
            }
        }
    }
}
