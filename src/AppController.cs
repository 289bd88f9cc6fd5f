using DesperateDevs.Logging;
using UnityEngine;

/// <summary>
/// Boots the app: creates the app services and systems, asks for GDPR consent where the country
/// needs it, loads the scenes with the game scene first, then flags the app as initialized.
/// </summary>
public class AppController : MonoBehaviour
{
    [SerializeField] UnityAppConfig _appConfig;
    [SerializeField] UnityGameConfig _gameConfig;
    [SerializeField] UnityViewConfig _viewConfig;
    [SerializeField] UnityServicesConfig _servicesConfig;
    [SerializeField] UnityThemeConfig[] _themes;
    [SerializeField] SceneConfig _sceneConfig;
    [SerializeField] GDPRPopup _gdprPopup;
    [SerializeField] bool _onlineOnly;
    [SerializeField] string _pingHost;

    Contexts _contexts;
    AppSystems _appSystems;
    AppServices _appServices;

    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(AppController).FullName);

    void Awake()
    {
        Application.targetFrameRate = _appConfig.targetFrameRate;

        // The ad provider queues its callbacks on the dispatcher as soon as it is created.
        MainThreadDispatcher.Initialize();

        _contexts = Contexts.sharedInstance;
        Application.logMessageReceived += onLogMessageReceived;

        _appSystems = new AppSystems(_contexts);
        _appSystems.Initialize();

        _appServices = new AppServices();
        _appServices.InitializeEarlyServices(_contexts, _appConfig, _gameConfig, _viewConfig, _servicesConfig,
            new PlayerPrefsUserData(), _themes, _onlineOnly, _pingHost);

        // Tracking and ads read the consent when they are created, so they wait for the answer.
        var localeService = AppServices.localeService;
        if (AppServices.userDataService.gdprConsent == (int)GdprConsent.Unknown &&
            localeService.NeedsGDPRConsent(localeService.CountryCode()))
        {
            _gdprPopup.gameObject.SetActive(true);
            _gdprPopup.RequestConsent(consent => initializeRemainingServices());
        }
        else
        {
            _gdprPopup.gameObject.SetActive(false);
            initializeRemainingServices();
        }
    }

    void initializeRemainingServices()
    {
        _appServices.InitializeRemainingServices(_contexts, new IIAPProduct[] {
            new NoAdsIAPProduct(),
            new Boost1BoostIapProduct(),
            new Boost2BoostIapProduct(),
            new Boost3BoostIapProduct()
        }, _servicesConfig);

        _appServices.Initialize(service => {
            AppServices.trackingService.TrackSessionStart();

            // The game scene is prioritized: its Start builds the game services and systems that the
            // UI scenes read when they awake.
            _sceneConfig.LoadAndActivateAllScenes(gameObject,
                () => _contexts.app.isInitialized = true,
                progress => _logger.Debug("Loading " + progress));
        });
    }

    void Update()
    {
        _appSystems.Execute();
        _appSystems.Cleanup();
    }

    void OnApplicationPause(bool paused)
    {
        _contexts.app.ReplaceApplicationPaused(paused);

        if (AppServices.trackingService != null)
        {
            if (paused)
            {
                AppServices.trackingService.TrackSessionEnd();
            }
            else
            {
                AppServices.trackingService.TrackSessionStart();
            }
        }
    }

    void onLogMessageReceived(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception)
        {
            _contexts.app.CreateEntity().AddError(condition);
        }
    }
}
