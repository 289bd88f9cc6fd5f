// Stand-in for the AppLovin mediation adapter: Initialize and the consent flag are accepted and
// printed; no network is reached.
using UnityEngine;

namespace GoogleMobileAds.Api.Mediation.AppLovin
{
    public class AppLovin
    {
        public static void Initialize()
        {
            Debug.Log("[Ads] AppLovin mediation initialized");
        }

        public static void SetHasUserConsent(bool hasUserConsent)
        {
            Debug.Log("[Ads] AppLovin consent: " + hasUserConsent);
        }
    }
}
