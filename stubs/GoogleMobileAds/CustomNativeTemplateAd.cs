// Stand-in for the SDK's custom native ad: the type only, named by CustomNativeEventArgs.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
