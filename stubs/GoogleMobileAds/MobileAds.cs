// Stand-in for the Google Mobile Ads SDK entry point: no ad network is reached. Ads made by the
// other stand-ins here load and show at once, raising the SDK's events synchronously.
// Host settings: set MobileAds.failLoads = true to make every later load fail with
// OnAdFailedToLoad; MobileAds.Reset() clears that and drops the shared RewardBasedVideoAd, as a
// fresh app start would.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        public static bool failLoads;

        public static void Initialize(string appId)
        {
            Debug.Log("[Ads] Mobile Ads initialized (" + appId + ")");
        }

        public static void Reset()
        {
            failLoads = false;
            RewardBasedVideoAd.Reset();
        }
    }
}
