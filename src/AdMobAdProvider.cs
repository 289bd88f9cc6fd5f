/*
 * Implements IAdProvider on the Google Mobile Ads SDK, with AppLovin, Unity Ads and Vungle
 * mediation. The constructor sends the stored GDPR answer to the mediation networks, initializes
 * the SDK, and starts loading one interstitial and one rewarded video; banners are created only on
 * request. Each show call either displays a loaded ad and stores the caller's callbacks in fields,
 * or starts a reload and takes the not-available path at once. The SDK event handlers clear the
 * loading flags, report to tracking, flag the game-state showing-ad entity as destroyed, and queue
 * the stored callbacks on MainThreadDispatcher, clearing each one once it is queued.
 */
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Api.Mediation.AppLovin;
using GoogleMobileAds.Api.Mediation.UnityAds;
using GoogleMobileAds.Api.Mediation.Vungle;
using DesperateDevs.Logging;

public class AdMobAdProvider : IAdProvider {
    readonly Contexts _contexts;
    readonly ConfigService _configService;
    readonly UserDataService _userDataService;
    readonly TrackingService _trackingService;
    readonly Logger _logger = fabl.GetLogger(typeof(AdMobAdProvider).FullName);

    BannerView _banner;
    InterstitialAd _interstitial;
    RewardBasedVideoAd _rewardBasedVideo;
    /// <summary>
    /// Callbacks from the last show call. Each handler queues a callback and then sets the field to
    /// null, so a repeated SDK event does not run it twice.
    /// </summary>
    Action _onInterstitialComplete;
    Action<bool> _onRewardedVideo;
    Action _onRewardedVideoFailed;
    /// <summary>
    /// Set by the reward event and read on close. ShowRewardedVideo resets it, so a reward from an
    /// earlier video does not carry over.
    /// </summary>
    bool _receivedReward;
    /// <summary>
    /// Set when a load starts and cleared on loaded or failed-to-load. Load calls made while a
    /// request is pending therefore do nothing.
    /// </summary>
    bool _isLoadingInterstitial;
    bool _isLoadingRewardedVideo;

    public AdMobAdProvider(Contexts contexts,
        ConfigService configService,
        UserDataService userDataService,
        TrackingService trackingService) {
        _contexts = contexts;
        _configService = configService;
        _userDataService = userDataService;
        _trackingService = trackingService;

        // Only an accepted answer is passed to the mediation networks as consent.
        setGdprConsent(userDataService.gdprConsent == (int)GdprConsent.Granted);

        // Only the Android ids from the services config are read, for the app here and for every
        // ad unit below.
        var appId = configService.servicesConfig.adMob_appId_android;
        MobileAds.Initialize(appId);
        AppLovin.Initialize();

        initializeInterstitial();
        initializeRewardedVideo();
    }

    /// <summary>
    /// Vungle takes the answer as an enum, the other two networks as a bool.
    /// </summary>
    void setGdprConsent(bool consent) {
        AppLovin.SetHasUserConsent(consent);
        UnityAds.SetGDPRConsentMetaData(consent);
        Vungle.UpdateConsentStatus(consent ? VungleConsent.ACCEPTED : VungleConsent.DENIED);
    }

    /// <summary>
    /// A new request is built for each load, so the current consent answer and test-device list
    /// apply every time.
    /// </summary>
    private AdRequest buildRequest() {
        var requestBuilder = new AdRequest.Builder();

        // "npa" = "1" requests non-personalized ads unless consent was given.
        if (_userDataService.gdprConsent != (int)GdprConsent.Granted)
            requestBuilder.AddExtra("npa", "1");

        foreach(var device in _configService.servicesConfig.adMobTestDevices) {
            requestBuilder.AddTestDevice(device);
        }

        // Vungle placement extras for both ad formats are attached to every request, including
        // banner requests.
        var vungleInterstitialMediationExtrasBuilder = new VungleInterstitialMediationExtras();
        var vungleRewardedVideoMediationExtrasBuilder = new VungleRewardedVideoMediationExtras();

        vungleInterstitialMediationExtrasBuilder.SetAllPlacements(_configService.servicesConfig.vungle_inters_android);
        vungleRewardedVideoMediationExtrasBuilder.SetAllPlacements(_configService.servicesConfig.vungle_rewarded_android);

        requestBuilder.AddMediationExtras(vungleInterstitialMediationExtrasBuilder);
        requestBuilder.AddMediationExtras(vungleRewardedVideoMediationExtrasBuilder);

        return requestBuilder.Build();
    }

    void initializeInterstitial() {
        loadInterstitial();
    }

    /// <summary>
    /// Each load discards the previous InterstitialAd and builds a new one with its own handlers.
    /// The rewarded video, by contrast, reuses one instance.
    /// </summary>
    void loadInterstitial() {
        if(!_isLoadingInterstitial) {
            _isLoadingInterstitial = true;

            if (_interstitial != null)
                _interstitial.Destroy();
            
            var adUnitId = _configService.servicesConfig.adMob_inters_android;
            _interstitial = new InterstitialAd(adUnitId);
            _interstitial.OnAdLoaded += onInterstitialLoaded;
            _interstitial.OnAdFailedToLoad += onInterstitialFailedToLoad;
            _interstitial.OnAdOpening += onInterstitialOpened;
            _interstitial.OnAdClosed += onInterstitialClosed;
            _interstitial.OnAdLeavingApplication += onInterstitialLeftApplication;

            _interstitial.LoadAd(buildRequest());
        }
    }

    void initializeRewardedVideo() {
        // RewardBasedVideoAd.Instance is shared across the SDK, so handlers are attached once here
        // and every later load reuses the same instance.
        _rewardBasedVideo = RewardBasedVideoAd.Instance;
        _rewardBasedVideo.OnAdLoaded += onRewardedVideoLoaded;
        _rewardBasedVideo.OnAdFailedToLoad += onRewardedVideoFailedToLoad;
        _rewardBasedVideo.OnAdOpening += onRewardedVideoOpened;
        _rewardBasedVideo.OnAdStarted += onRewardedVideoStarted;
        _rewardBasedVideo.OnAdRewarded += onRewardedVideoRewarded;
        _rewardBasedVideo.OnAdClosed += onRewardedVideoClosed;
        _rewardBasedVideo.OnAdLeavingApplication += onRewardedVideoLeftApplication;

        loadRewardedVideo();
    }

    void loadRewardedVideo() {
        if(!_isLoadingRewardedVideo) {
            _isLoadingRewardedVideo = true;

            var adUnitId = _configService.servicesConfig.adMob_rewarded_android;
            _rewardBasedVideo.LoadAd(buildRequest(), adUnitId);
        }
    }

    /// <summary>
    /// Creates and loads a new bottom banner on each call and keeps it in _banner for HideBanner to
    /// destroy.
    /// </summary>
    public void ShowBanner() {
        var adUnitId = _configService.servicesConfig.adMob_banner_andoid;
        _banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        _banner.OnAdLoaded += onBannerLoaded;
        _banner.OnAdFailedToLoad += onBannerFailedToLoad;
        _banner.OnAdOpening += onBannerOpened;
        _banner.OnAdClosed += onBannerClosed;
        _banner.OnAdLeavingApplication += onBannerLeftApplication;

        _banner.LoadAd(buildRequest());
    }

    public void HideBanner() {
        if (_banner != null) {
            _banner.Destroy();
            _banner = null;
        }
    }

    /// <summary>
    /// When no interstitial is loaded, a load starts and onComplete runs at once on the caller's
    /// thread. When one is loaded, onComplete waits until the ad closes and is then queued on the
    /// main thread.
    /// </summary>
    public void ShowInterstitial(Action onComplete) {
        if (_interstitial.IsLoaded()) {
            _onInterstitialComplete = onComplete;
            // The showing-ad flag stays set until destroyShowingAd flags its entity as destroyed.
            _contexts.gameState.isShowingAd = true;

            _interstitial.Show();
        } else {
            loadInterstitial();

            if (onComplete != null)
                onComplete();
        }
    }

    /// <summary>
    /// onRewardedVideo later receives true only if the reward event fired before close.
    /// onRewardedVideoNotAvailable runs at once when nothing is loaded.
    /// </summary>
    public void ShowRewardedVideo(Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed) {
        if (_rewardBasedVideo.IsLoaded()) {
            _onRewardedVideo = onRewardedVideo;
            _onRewardedVideoFailed = onRewardedVideoFailed;
            _receivedReward = false;
            _contexts.gameState.isShowingAd = true;

            _rewardBasedVideo.Show();
        } else {
            loadRewardedVideo();

            if (onRewardedVideoNotAvailable != null)
                onRewardedVideoNotAvailable();
        }
    }

    public void OnApplicationPause(bool pauseStatus) {
    }

    #region Banner Events

    private void onBannerLoaded(object sender, EventArgs args) {
        _logger.Debug("onBannerLoaded");
    }

    private void onBannerFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        _logger.Warn("onBannerFailedToLoad: " + args.Message);
    }

    private void onBannerOpened(object sender, EventArgs args) {
        _logger.Debug("onBannerOpened");
    }

    private void onBannerClosed(object sender, EventArgs args) {
        _logger.Debug("onBannerClosed");
    }

    private void onBannerLeftApplication(object sender, EventArgs args) {
        _logger.Debug("onBannerLeftApplication");
    }

    #endregion


    #region Interstitial Events

    private void onInterstitialLoaded(object sender, EventArgs args) {
        _logger.Debug("onInterstitialLoaded");
        _isLoadingInterstitial = false;
    }

    /// <summary>
    /// A failed load queues any pending onComplete, so the game is not left waiting. No reload
    /// starts here; the next ShowInterstitial begins one.
    /// </summary>
    private void onInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        _logger.Warn("onInterstitialFailedToLoad: " + args.Message);
        _isLoadingInterstitial = false;

        _trackingService.TrackInterstitialFail();
        destroyShowingAd();

        notifyInterstitialComplete();
    }

    private void onInterstitialOpened(object sender, EventArgs args) {
        _logger.Debug("onInterstitialOpened");

        _trackingService.TrackInterstitialShow();
    }

    /// <summary>
    /// After the caller is notified, the next interstitial is preloaded so one can be ready for the
    /// following show.
    /// </summary>
    private void onInterstitialClosed(object sender, EventArgs args) {
        _logger.Debug("onInterstitialClosed");
        destroyShowingAd();
        notifyInterstitialComplete();

        loadInterstitial();
    }

    private void onInterstitialLeftApplication(object sender, EventArgs args) {
        _logger.Debug("onInterstitialLeftApplication");

        _trackingService.TrackInterstitialLeave();
    }

    /// <summary>
    /// Queuing on MainThreadDispatcher runs the callback on Unity's main thread instead of the
    /// thread that raised the SDK event.
    /// </summary>
    private void notifyInterstitialComplete() {
        if(_onInterstitialComplete != null) {
            var tmpCallback = _onInterstitialComplete;

            MainThreadDispatcher.Queue(tmpCallback);

            _onInterstitialComplete = null;
        }
    }

    #endregion


    #region RewardedVideo Events

    private void onRewardedVideoLoaded(object sender, EventArgs args) {
        _logger.Debug("onRewardedVideoLoaded");
        _isLoadingRewardedVideo = false;
    }

    /// <summary>
    /// As in the interstitial case, no reload starts here; ShowRewardedVideo begins one when it
    /// finds nothing loaded.
    /// </summary>
    private void onRewardedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        _logger.Warn("onRewardedVideoFailedToLoad: " + args.Message);
        _isLoadingRewardedVideo = false;

        _trackingService.TrackRewardedVideoFail();
        destroyShowingAd();

        if (_onRewardedVideoFailed != null) {
            var tmpCallback = _onRewardedVideoFailed;
            MainThreadDispatcher.Queue(tmpCallback);
            _onRewardedVideoFailed = null;
        }
    }

    private void onRewardedVideoOpened(object sender, EventArgs args) {
        _logger.Debug("onRewardedVideoOpened");

        _trackingService.TrackRewardedVideoShow();
    }

    private void onRewardedVideoStarted(object sender, EventArgs args) {
        _logger.Debug("onRewardedVideoStarted");
    }

    /// <summary>
    /// The reward flag is copied before queueing, so the callback sees its value at close time. For
    /// example, a video closed before the reward event passes false. Both stored callbacks are
    /// cleared and the next video is preloaded.
    /// </summary>
    private void onRewardedVideoClosed(object sender, EventArgs args) {
        _logger.Debug("onRewardedVideoClosed");
        destroyShowingAd();

        if (_onRewardedVideo != null) {
            var receivedReward = _receivedReward;
            var tmpCallback = _onRewardedVideo;
            MainThreadDispatcher.Queue(() => {
                tmpCallback(receivedReward);
            });
            _onRewardedVideo = null;
            _onRewardedVideoFailed = null;
        }

        loadRewardedVideo();
    }

    /// <summary>
    /// Only records that a reward arrived. Amount and type are logged, not passed on, and the
    /// result is delivered when the video closes.
    /// </summary>
    private void onRewardedVideoRewarded(object sender, Reward args) {
        string type = args.Type;
        double amount = args.Amount;
        _logger.Debug("onRewardedVideoRewarded: " + amount + " " + type);

        _receivedReward = true;
    }

    private void onRewardedVideoLeftApplication(object sender, EventArgs args) {
        _logger.Debug("onRewardedVideoLeftApplication");

        _trackingService.TrackRewardedVideoLeave();
    }

    #endregion

    /// <summary>
    /// The isShowingAd check runs when the queued action executes on the main thread, so a failed
    /// load with no ad on screen flags nothing.
    /// </summary>
    void destroyShowingAd() {
        MainThreadDispatcher.Queue(() => {
            if (_contexts.gameState.isShowingAd)
                _contexts.gameState.showingAdEntity.isDestroyed = true;
        });
    }
}
