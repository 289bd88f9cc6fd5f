// Stand-in for the SDK's shared rewarded video: loaded and shown as in AdBase; while shown it also
// raises OnAdStarted and then OnAdRewarded (one "reward"), before OnAdClosed.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd : AdBase
    {
        static RewardBasedVideoAd _instance;

        public static RewardBasedVideoAd Instance
        {
            get { return _instance ?? (_instance = new RewardBasedVideoAd()); }
        }

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() : base("rewarded video")
        {
        }

        internal static void Reset()
        {
            _instance = null;
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            _adUnitId = adUnitId;
            load(request);
        }

        protected override void onShowing()
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
        }
    }
}
