/*
 * Read-only service settings, tagged with a Config attribute at RewardHunter/Services: store app
 * ids, a Tenjin key, AdMob test devices, per-platform AdMob app and ad unit ids, and Vungle
 * placement id arrays.
 */
using GameKit;

[Config("RewardHunter/Services")]
public interface IServicesConfig {

    string xPromoAppStoreAppId { get; }
    string xPromoGooglePlayAppId { get; }
    string appStoreAppId { get; }
    string tenjinApiKey { get; }

    string[] adMobTestDevices { get; }

    string adMob_appId_android { get; }
    string adMob_banner_andoid { get; }
    string adMob_inters_android { get; }
    string adMob_rewarded_android { get; }

    string[] vungle_inters_android { get; }
    string[] vungle_rewarded_android { get; }

    string adMob_appId_ios { get; }
    string adMob_banner_ios { get; }
    string adMob_inters_ios { get; }
    string adMob_rewarded_ios { get; }

    string[] vungle_inters_ios { get; }
    string[] vungle_rewarded_ios { get; }
}
