namespace GoogleMobileAds.Api {
    /// <summary>
    /// Describes the different categories of ads you can receive.
    /// </summary>
    public enum NativeAdType {
        /// <summary>
        /// Template curated by Google's UI experts, supporting multiple layouts.
        /// Uses assets delivered by the ad network.
        /// </summary>
        CustomTemplate = 0
    }
}
