/*
 * Gives IServicesConfig a Unity asset that holds identifiers and keys for third-party services,
 * edited in the Inspector. Each SerializeField string or string array is read back by a
 * getter-only property of the same name without the underscore. Values are not checked here, so an
 * empty Inspector entry reaches callers as is.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Services Config")]
public class UnityServicesConfig : ScriptableObject, IServicesConfig {

    /// <summary>
    /// App store identifiers for cross-promotion and for this app, plus one API key string.
    /// </summary>
    [SerializeField] string         _xPromoAppStoreAppId;
    [SerializeField] string         _xPromoGooglePlayAppId;
    [SerializeField] string         _appStoreAppId;
    [SerializeField] string         _tenjinApiKey;
                                         
    /// <summary>
    /// Test device identifiers kept as an array so several devices can be listed.
    /// </summary>
    [SerializeField] string[]       _adMobTestDevices;                               
    /// <summary>
    /// Android identifiers: single strings for the app id and the banner, interstitial and rewarded
    /// units, plus string arrays for the two lists that follow.
    /// </summary>
    [SerializeField] string         _adMob_appId_android;
    [SerializeField] string         _adMob_banner_andoid;
    [SerializeField] string         _adMob_inters_android;
    [SerializeField] string         _adMob_rewarded_android;
    [SerializeField] string[]       _vungle_inters_android;
    [SerializeField] string[]       _vungle_rewarded_android;
    /// <summary>
    /// iOS identifiers mirror the Android block field for field, so callers pick a set by platform.
    /// </summary>
    [SerializeField] string         _adMob_appId_ios;
    [SerializeField] string         _adMob_banner_ios;
    [SerializeField] string         _adMob_inters_ios;
    [SerializeField] string         _adMob_rewarded_ios;
    [SerializeField] string[]       _vungle_inters_ios;
    [SerializeField] string[]       _vungle_rewarded_ios;

    /// <summary>
    /// Properties return the serialized fields unchanged; the string[] ones give out the asset's
    /// own arrays, so edits to their elements are seen by every caller.
    /// </summary>
    public string xPromoAppStoreAppId { get { return _xPromoAppStoreAppId; } }
    public string xPromoGooglePlayAppId { get { return _xPromoGooglePlayAppId; } }
    public string appStoreAppId { get { return _appStoreAppId; } }
    public string tenjinApiKey { get { return _tenjinApiKey; } }
    public string[] adMobTestDevices { get { return _adMobTestDevices; } }
    public string adMob_appId_android { get { return _adMob_appId_android; } }
    public string adMob_banner_andoid { get { return _adMob_banner_andoid; } }
    public string adMob_inters_android { get { return _adMob_inters_android; } }
    public string adMob_rewarded_android { get { return _adMob_rewarded_android; } }
    public string[] vungle_inters_android { get { return _vungle_inters_android; } }
    public string[] vungle_rewarded_android { get { return _vungle_rewarded_android; } }
    public string adMob_appId_ios { get { return _adMob_appId_ios; } }
    public string adMob_banner_ios { get { return _adMob_banner_ios; } }
    public string adMob_inters_ios { get { return _adMob_inters_ios; } }
    public string adMob_rewarded_ios { get { return _adMob_rewarded_ios; } }
    public string[] vungle_inters_ios { get { return _vungle_inters_ios; } }
    public string[] vungle_rewarded_ios { get { return _vungle_rewarded_ios; } }
}
