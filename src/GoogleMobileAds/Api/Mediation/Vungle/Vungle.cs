using GoogleMobileAds.Common.Mediation.Vungle;
using GoogleMobileAds.Mediation;

namespace GoogleMobileAds.Api.Mediation.Vungle
{
    /// <summary>
    /// This class represents a Vungle object in the Vungle Partner plugin. This
    /// can be used as an entry point into calling methods on the Vungle SDK.
    /// Example usage:
    /// <example>
    /// <code>
    /// VungleConsent status = Vungle.GetCurrentConsentStatus();
    /// </code>
    /// </example>
    /// </summary>
    public class Vungle
    {
        /// <summary>
        /// Client object to handle platform dependent logic.
        /// </summary>
        public static readonly IVungleClient client = GetVungleClient();

        /// <summary>
        /// Updates the consent status of a Vungle user
        /// </summary>
        /// <param name="consentStatus">The new consent status of the user</param>
        public static void UpdateConsentStatus(VungleConsent consentStatus)
        {
            // Passes the status to the platform client unchanged.
            client.UpdateConsentStatus(consentStatus);
        }

        /// <summary>
        /// Gets the consent status that Vungle currently has for the user
        /// </summary>
        /// <returns>The user's consent status</returns>
        public static VungleConsent GetCurrentConsentStatus()
        {
            // Reads the status from the client each call; nothing is cached here.
            return client.GetCurrentConsentStatus();
        }

        /// <summary>
        /// This method takes care of the platform dependent creation of the
        /// client object.
        /// </summary>
        private static IVungleClient GetVungleClient()
        {
            // Runs once, from the static field initializer.
            return VungleClientFactory.VungleInstance();
        }
    }
}
