using GoogleMobileAds.Api.Mediation.Vungle;

namespace GoogleMobileAds.Common.Mediation.Vungle {
    /// <summary>
    /// Unlike the bool consent clients, this one uses a three-state enum and can report the current
    /// status back.
    /// </summary>
    public interface IVungleClient {
        /// <summary>
        /// Updates the consent status for Vungle. Ads requested without consent will
        /// be less monetizable and may be served privacy-safe ads at reduced eCPMs.
        /// </summary>
        /// <returns><c>void</c></returns>
        /// <param name="consentStatus">The new consent status.</param>
        /// <code>
        /// VungleClient.UpdateConsentStatus(VungleConsent.ACCEPTED);
        /// </code>
        void UpdateConsentStatus(VungleConsent consentStatus);

        /// <summary>
        /// Returns Vungle user consent status.
        /// </summary>
        VungleConsent GetCurrentConsentStatus();
    }
}
