/*
 * IAdProvider that only logs. Banners and pause do nothing, interstitials complete immediately,
 * and rewarded videos always report a granted reward synchronously.
 */
using System;
using DesperateDevs.Logging;

public class DebugAdProvider : IAdProvider {
    readonly Logger _logger = fabl.GetLogger(typeof(DebugAdProvider).FullName);

    public DebugAdProvider() {
    }

    public void ShowBanner() {
        _logger.Debug("ShowBanner");
    }

    public void HideBanner() {
        _logger.Debug("HideBanner");
    }

    public void ShowRewardedVideo(Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed) {
        _logger.Debug("ShowRewardedVideo");
        if (onRewardedVideo != null)
            onRewardedVideo(true);
    }

    public void ShowInterstitial(Action onComplete) {
        _logger.Debug("ShowInterstitial");
        if (onComplete != null)
            onComplete();
    }

    public void OnApplicationPause(bool pauseStatus) {
        _logger.Debug("OnApplicationPause: " + pauseStatus);
    }
}
