using UnityEngine;

namespace GoogleMobileAds.Api.Mediation.Vungle
{
    /// <summary>
    /// Specifies Vungle Interstitial Mediation Extras to be sent along with the ad
    /// request.
    /// </summary>
    public class VungleInterstitialMediationExtras : VungleMediationExtras
    {
        /// <summary>
        /// Return the full class name of the builder jar so that it can be
        /// instantiated via reflection.
        /// </summary>
        public override string AndroidMediationExtraBuilderClassName
        {
            get
            {
                // Must match the Android builder class exactly; it is resolved by reflection, so a
                // typo fails only at runtime.
                return "com.google.unity.mediation.vungle.VungleUnityInterstitialExtrasBuilder";
            }
        }
    }
}
