using GoogleMobileAds.Common.Mediation.UnityAds;
using GoogleMobileAds.Mediation;

namespace GoogleMobileAds.Api.Mediation.UnityAds
{
    /// <summary>
    /// This class represents a UnityAds object in the Unity Partner plugin. This
    /// can be used as an entry point into calling methods on the Unity Ads SDK.
    /// Example usage:
    /// <example>
    /// <code>
    /// UnityAds.SetGDPRConsentMetaData(true);
    /// </code>
    /// </example>
    /// </summary>
    public class UnityAds
    {
        /// <summary>
        /// Client object to handle platform dependent logic.
        /// </summary>
        public static readonly IUnityAdsClient client = GetUnityAdsClient();

        /// <summary>
        /// This method takes care of the platform dependent creation of the
        /// client object.
        /// </summary>
        private static IUnityAdsClient GetUnityAdsClient()
        {
            return UnityAdsClientFactory.UnityAdsInstance();
        }

        /// <summary>
        /// Requests that Unity Ads share consent for their data collection services.
        /// </summary>
        /// <param name="consent">Whether consent has been granted for data collection</param>
        public static void SetGDPRConsentMetaData(bool consent)
        {
            // Delegates to the static client, which the factory creates once when this class is
            // first used.
            client.SetGDPRConsentMetaData(consent);
        }
    }
}
