/*
 * Builds the app-wide services and publishes each one through a static field, so other classes
 * read them as AppServices.x. InitializeEarlyServices must run before InitializeRemainingServices,
 * because the tracking, ad and IAP services are built from configService, userDataService and
 * timeService, which the early method creates. Every service is also added to one
 * ServiceInitializer, and Initialize passes the caller's callback to it. A static field stays null
 * until the method that sets it has run.
 */
using System;
using UnityEngine;

public class AppServices : IAsyncService {

    public static ConfigService configService;
    public static LocaleService localeService;
    public static TimeService timeService;
    public static RandomService gameRandomService;
    public static RandomService viewRandomService;
    public static IAPService iapService;
    public static UserDataService userDataService;
    public static FacebookService facebookService;
    public static ThemeService themeService;
    public static ReachabilityService reachabilityService;
    public static TrackingService trackingService;
    public static AdService adService;
    public static TapticFeedbackService tapticFeedbackService;
    public static DeviceVibrationService deviceVibrationService;
    public static PopupService popupService;

    readonly ServiceInitializer _services;

    public AppServices() {
        _services = new ServiceInitializer();
    }

    public void InitializeEarlyServices(
        Contexts contexts,
        IAppConfig appConfig,
        IGameConfig gameConfig,
        IViewConfig viewConfig,
        IServicesConfig servicesConfig,
        IUserData userData,
        ITheme[] themes,
        bool onlineOnly,
        string pingHost
        )
    {
        configService = _services.Add(
            new ConfigService(appConfig, gameConfig, viewConfig, servicesConfig)
        );

        localeService = _services.Add(new LocaleService());
        timeService = _services.Add(new TimeService(new UnityTimeProvider()));
        popupService = _services.Add(new PopupService());

        // Avoid same seed.
        var seed = timeService.now.Millisecond;
        // The three Next() draws below all come from one generator seeded by the current
        // millisecond (0 to 999), so Unity's random and the two RandomServices each get a
        // different successive seed.
        var systemRandom = new System.Random(seed);
        UnityEngine.Random.InitState(systemRandom.Next());

        gameRandomService = _services.Add(new RandomService(systemRandom.Next()));
        viewRandomService = _services.Add(new RandomService(systemRandom.Next()));
        userDataService = _services.Add(new UserDataService(userData));
        // This comes after userDataService because the theme and vibration services take it as an
        // argument.
        themeService = _services.Add(new ThemeService(themes, userDataService));
        tapticFeedbackService = _services.Add(new TapticFeedbackService());
        deviceVibrationService = _services.Add(new DeviceVibrationService(userDataService));
        reachabilityService = _services.Add(new ReachabilityService(contexts, pingHost));

        // When onlineOnly is false, the reachability service is still created, but checking is not
        // started here.
        if (onlineOnly)
        {
            reachabilityService.StartCheckingReachability();
        }
    }

    public void InitializeRemainingServices(Contexts contexts, IIAPProduct[] iapProducts, IServicesConfig servicesConfig)
    {
        facebookService = _services.Add(new FacebookService());
            trackingService = _services.Add(new TrackingService(
                contexts, userDataService, timeService,
                new ITracker[] {
                    new DebugTracker(),
                    new TenjinTracker(servicesConfig.tenjinApiKey),
                    new FacebookTracker(),
                    new UnityTracker()
                }
            ));
        // The ad provider takes the trackingService built just above, so tracking must be added
        // before ads.
        adService = _services.Add(new AdService(contexts, new AdMobAdProvider(contexts, configService, userDataService, trackingService), configService, userDataService, timeService));
        iapService = _services.Add(new IAPService(contexts, iapProducts, trackingService));
    }

    public void Initialize(Action<IAsyncService> onInitialized) {
        _services.Initialize(onInitialized);
    }
}
