/*
 * Game-facing ad layer over an IAdProvider that applies the no-ads purchase and interstitial
 * pacing. The constructor registers this service as initialized and paused listener on a new app
 * entity; at initialization the banner is shown unless noAds is set. Interstitial calls set
 * Time.timeScale to 0 and set isAsyncLoading, and both are restored only when the provider calls
 * the completion callback. ShowInterstitial also skips ads inside an ad-free window.
 */
using System;
using UnityEngine;
using DesperateDevs.Logging;

public class AdService : IInitializedListener, IApplicationPausedListener {
    readonly Contexts _contexts;
    readonly IAdProvider _adProvider;
    readonly ConfigService _configService;
    readonly UserDataService _userDataService;
    readonly TimeService _timeService;
    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(AdService).FullName);

    /// <summary>
    /// Starts at DateTime's default value, so the first time check sees a huge gap and is never
    /// time-free.
    /// </summary>
    DateTime _lastInterstitial;
    int _skippedInterstitials;

    public AdService(
        Contexts contexts,
        IAdProvider adProvider,
        ConfigService configService,
        UserDataService userDataService,
        TimeService timeService
        ) {
        _contexts = contexts;
        _adProvider = adProvider;
        _configService = configService;
        _userDataService = userDataService;
        _timeService = timeService;

        _lastInterstitial = new DateTime();
        _skippedInterstitials = 0;

        var app = contexts.app.CreateEntity();
        app.AddInitializedListener(this);
        app.AddApplicationPausedListener(this);
    }

    public void OnApplicationPaused(AppEntity entity, bool value) {
        _adProvider.OnApplicationPause(value);
    }

    public void OnInitialized(AppEntity entity) {
        if(!_userDataService.noAds)
            ShowBanner();
    }

    public void ShowBanner() {
        _adProvider.ShowBanner();
    }

    public void HideBanner() {
        _adProvider.HideBanner();
    }

    /// <summary>
    /// Like ShowInterstitial, but it ignores pacing and leaves the last-shown time and skip count
    /// untouched.
    /// </summary>
    public void ForceShowInterstitial(Action onComplete) {
        if (_userDataService.noAds) {
            if(onComplete != null)
                onComplete();
        } else {
            _contexts.app.isAsyncLoading = true;
            Time.timeScale = 0;
            _adProvider.ShowInterstitial(() => {
                _contexts.app.isAsyncLoading = false;
                Time.timeScale = 1;
                
                if (onComplete != null)
                    onComplete();
            });
        }
    }

    public void ShowInterstitial(Action onComplete) {
        if (_userDataService.noAds) {
            if(onComplete != null)
                onComplete();
        } else {
            if(!isAdFree()) {
                _contexts.app.isAsyncLoading = true;
                Time.timeScale = 0;
                _adProvider.ShowInterstitial(() => {
                    _lastInterstitial = _timeService.now;
                    _skippedInterstitials = 0;
                
                    _contexts.app.isAsyncLoading = false;
                    Time.timeScale = 1;
                
                    if (onComplete != null)
                        onComplete();
                });
            } else {
                _logger.Debug("Skipping ads");
                _skippedInterstitials++;
                
                if (onComplete != null)
                    onComplete();
            }
        }
    }

    public void ShowRewardedVideo(Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed) {
        _adProvider.ShowRewardedVideo(onRewardedVideo, onRewardedVideoNotAvailable, onRewardedVideoFailed);
    }

    /// <summary>
    /// An ad is skipped only while both limits hold: fewer than adFreeSeconds since the last
    /// interstitial and fewer than adFreeTries skips. For example, with adFreeTries 3, three calls
    /// are skipped (count 1, 2, 3). The fourth call finds 3 not below 3, so the count resets to 0
    /// and an ad is shown.
    /// </summary>
    private bool isAdFree() {
        var isTimeFree = (_timeService.now - _lastInterstitial).TotalSeconds < _configService.gameConfig.adFreeSeconds;
        var isSkippedFree = _skippedInterstitials < _configService.gameConfig.adFreeTries;

        if (_skippedInterstitials >= _configService.gameConfig.adFreeTries)
            _skippedInterstitials = 0;
        
        return isTimeFree && isSkippedFree;
    }
}
