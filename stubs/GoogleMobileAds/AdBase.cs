// Shared part of the ad stand-ins (InterstitialAd, RewardBasedVideoAd, BannerView): the SDK's
// common events, and a load that succeeds, or fails while MobileAds.failLoads is set. Each load
// and show prints one line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public abstract class AdBase
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        readonly string _kind;
        protected string _adUnitId;
        bool _isLoaded;

        protected AdBase(string kind)
        {
            _kind = kind;
        }

        protected void load(AdRequest request)
        {
            var personalization = request.Extras.ContainsKey("npa") ? "non-personalized" : "personalized";
            if (MobileAds.failLoads)
            {
                _isLoaded = false;
                Debug.Log("[Ads] " + _kind + " failed to load (" + _adUnitId + "): no fill");
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
            }
            else
            {
                _isLoaded = true;
                Debug.Log("[Ads] " + _kind + " loaded (" + _adUnitId + ", " + personalization + ")");
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsLoaded()
        {
            return _isLoaded;
        }

        /// <summary>
        /// A loaded ad is used up by showing it; showing without a loaded ad does nothing.
        /// </summary>
        public void Show()
        {
            if (!_isLoaded)
            {
                Debug.Log("[Ads] " + _kind + " not shown: nothing loaded");
                return;
            }

            _isLoaded = false;
            Debug.Log("[Ads] " + _kind + " shown and closed (" + _adUnitId + ")");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            onShowing();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void onShowing()
        {
        }

        public virtual void Destroy()
        {
            _isLoaded = false;
        }
    }
}
