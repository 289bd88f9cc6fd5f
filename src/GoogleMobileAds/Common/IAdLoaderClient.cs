using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Results arrive through events, so subscribe before calling LoadAd to avoid missing them.
    /// </summary>
    public interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads an ad using the provided ad request.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
