/*
 * Sends analytics events to the Facebook SDK as one ITracker implementation. Session events and
 * the two ad-failure events go through init, which logs at once if the SDK is ready and otherwise
 * after FB.Init completes. The remaining events call FB.LogAppEvent directly, without init.
 * Several events map to standard Facebook event names with parameters, while GDPR consent and
 * purchases send nothing here.
 */
using System.Collections.Generic;
using System.Numerics;
using DesperateDevs.Logging;
using Facebook.Unity;

public class FacebookTracker : ITracker
{
    readonly Logger _logger = fabl.GetLogger(typeof(FacebookTracker).FullName);

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    /// <summary>
    /// Runs onInit at once when the SDK is already initialised, otherwise passes it as the
    /// completion callback of FB.Init.
    /// </summary>
    void init(System.Action onInit)
    {
        if (FB.IsInitialized)
        {
            onInit();
        }
        else
        {
            FB.Init(delegate
            {
                onInit();
            });
        }
    }

    public void SetGdprConsent(bool consent)
    {
    }

    public void TrackSessionStart()
    {
        init(delegate
        {
            // ActivateApp is sent before the custom session_start event, both inside the init
            // callback.
            FB.ActivateApp();
            FB.LogAppEvent("session_start");
        });
    }

    public void TrackSessionEnd(int duration)
    {
        init(delegate
        {
            // The XP level and theme name are read when the callback runs, which may be after
            // FB.Init finishes rather than at the call.
            FB.LogAppEvent(
                "session_end",
                parameters: new Dictionary<string, object> {
                    { "xp_level", userDataService.xpLevel },
                    { "duration", duration },
                    { "theme", themeService.currentTheme.name }
                });
        });
    }

    public void TrackRoundStart()
    {
        // Unlike the session events, this logs without going through init.
        FB.LogAppEvent("round_start");
    }

    public void TrackRoundEnd(int duration, BigInteger score)
    {
        FB.LogAppEvent(
            "round_end",
            parameters: new Dictionary<string, object> { { "duration", duration }, { "score", score } });
    }

    public void TrackRestart()
    {
        FB.LogAppEvent("restart");
    }

    public void TrackTenRoundsPlayed()
    {
        FB.LogAppEvent("ten_rounds_played");
    }

    public void TrackTutorialComplete()
    {
        // Reported as the standard completed-tutorial event, with Tutorial as both content type
        // and id and success set to true.
        FB.LogAppEvent(
            AppEventName.CompletedTutorial,
            parameters: new Dictionary<string, object> {
                { AppEventParameterName.ContentType, "Tutorial" },
                { AppEventParameterName.ContentID, "Tutorial" },
                { AppEventParameterName.Success, true }
            });
    }

    public void TrackRate()
    {
        FB.LogAppEvent("rate");
    }

    public void TrackXpromo()
    {
        // Cross-promotion is reported as the standard added-to-wishlist event, with xpromo as
        // content id.
        FB.LogAppEvent(
            AppEventName.AddedToWishlist,
            parameters: new Dictionary<string, object> {
                { AppEventParameterName.ContentID, "xpromo" }
            });
    }

    public void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature)
    {
    }

    public void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {
    }

    public void TrackInterstitialAchievement1()
    {
        // The level is the interstitial count with _interstitials appended, e.g. 10_interstitials
        // when TrackingService calls this at the tenth ad.
        FB.LogAppEvent(
            AppEventName.AchievedLevel,
            parameters: new Dictionary<string, object> {
                { AppEventParameterName.Level, userDataService.interstitialsSeen + "_interstitials" }
            });
    }

    public void TrackInterstitialAchievement2()
    {
        // The same count label is sent as the description of an unlocked-achievement event;
        // TrackingService calls this at the twenty-fifth interstitial.
        FB.LogAppEvent(
            AppEventName.UnlockedAchievement,
            parameters: new Dictionary<string, object> {
                { AppEventParameterName.Description, userDataService.interstitialsSeen + "_interstitials" }
            });
    }

    public void TrackInterstitialShow()
    {
        // Each interstitial is logged as a viewed-content event with a value to sum of 0.01 in
        // USD, tagged as an ad.
        FB.LogAppEvent(AppEventName.ViewedContent, 0.01f, new Dictionary<string, object> {
            { AppEventParameterName.ContentType, "Ad" },
            { AppEventParameterName.ContentID, "interstitial" },
            { AppEventParameterName.Currency, "USD" }
        });
    }

    public void TrackInterstitialFail()
    {
        // Failures go through init, unlike shows and leaves.
        init(delegate
        {
            FB.LogAppEvent("interstitial_fail");
        });
    }

    public void TrackInterstitialLeave()
    {
        FB.LogAppEvent("interstitial_leave");
    }

    public void TrackRewardedVideoShow()
    {
        // Rewarded videos use the same 0.01 USD viewed-content form and are told apart only by the
        // content id.
        FB.LogAppEvent(AppEventName.ViewedContent, 0.01f, new Dictionary<string, object> {
            { AppEventParameterName.ContentType, "Ad" },
            { AppEventParameterName.ContentID, "rewarded_video" },
            { AppEventParameterName.Currency, "USD" }
        });
    }

    public void TrackRewardedVideoFail()
    {
        init(delegate
        {
            FB.LogAppEvent("rewarded_video_fail");
        });
    }

    public void TrackRewardedVideoLeave()
    {
        FB.LogAppEvent("rewarded_video_leave");
    }
}
