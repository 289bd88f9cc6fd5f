namespace GoogleMobileAds.Api.Mediation.Vungle {
    /// <summary>
    /// Consent Status for Vungle.
    /// </summary>
    public enum VungleConsent {
        /// <summary>
        /// Consent not yet received from the user.
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// User has granted consent.
        /// </summary>
        ACCEPTED = 1,

        /// <summary>
        /// User has declined consent.
        /// </summary>
        DENIED = 2
    }
}
