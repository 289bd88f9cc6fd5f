/*
 * Ad calls report back through callbacks: interstitials on completion, rewarded videos with a
 * reward result, or on unavailability or failure.
 */
using System;

public interface IAdProvider
{
    void ShowBanner();

    void HideBanner();

    void ShowInterstitial(Action onComplete);

    void ShowRewardedVideo(
        Action<bool> onRewardedVideo,
        Action onRewardedVideoNotAvailable,
        Action onRewardedVideoFailed
    );

    void OnApplicationPause(bool pauseStatus);
}
