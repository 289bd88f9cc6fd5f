// Stand-in for the SDK's interstitial: one ad per object, loaded and shown as in AdBase.
namespace GoogleMobileAds.Api
{
    public class InterstitialAd : AdBase
    {
        public InterstitialAd(string adUnitId) : base("interstitial")
        {
            _adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            load(request);
        }
    }
}
