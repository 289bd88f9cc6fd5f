// Stand-in for the SDK's banner: a load is taken as the banner appearing at its position;
// Destroy removes it. Nothing is drawn.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class BannerView : AdBase
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) : base("banner at " + position)
        {
            _adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            load(request);
        }

        public override void Destroy()
        {
            base.Destroy();
            Debug.Log("[Ads] banner removed");
        }
    }
}
