/*
 * Reports events to Unity Analytics as custom events, adding duration and score to the session and
 * round ends. Purchases and the interstitial milestones send nothing. Consent can only turn
 * collection off: each setting is combined with its current value. Passing true leaves everything
 * as it is. Passing false disables analytics, device stats and performance reporting, and limits
 * user tracking.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine.Analytics;

public class UnityTracker : ITracker
{
    public void SetGdprConsent(bool consent)
    {
        // Enabled true with consent false becomes false; enabled false with consent true stays
        // false, so a later consent cannot switch analytics back on.
        Analytics.enabled = Analytics.enabled && consent;
        Analytics.deviceStatsEnabled = Analytics.deviceStatsEnabled && consent;
        Analytics.limitUserTracking = Analytics.limitUserTracking || !consent;
        PerformanceReporting.enabled = PerformanceReporting.enabled && consent;
    }

    public void TrackSessionStart()
    {
        Analytics.CustomEvent("session_start");
    }

    public void TrackSessionEnd(int duration)
    {
        // Only the duration goes with session_end; the XP level and theme that the Facebook
        // tracker sends are not included here.
        Analytics.CustomEvent("session_end", new Dictionary<string, object> { { "duration", duration } });
    }

    public void TrackRoundStart()
    {
        Analytics.CustomEvent("round_start");
    }

    public void TrackRoundEnd(int duration, BigInteger score)
    {
        // The score is boxed as a BigInteger in the parameter dictionary, next to the duration.
        Analytics.CustomEvent("round_end", new Dictionary<string, object> { { "duration", duration }, { "score", score } });
    }

    public void TrackRestart()
    {
        Analytics.CustomEvent("restart");
    }

    public void TrackTenRoundsPlayed()
    {
        Analytics.CustomEvent("ten_rounds_played");
    }

    public void TrackTutorialComplete()
    {
        Analytics.CustomEvent("tutorial_complete");
    }

    public void TrackRate()
    {
        Analytics.CustomEvent("rate");
    }

    public void TrackXpromo()
    {
        Analytics.CustomEvent("xpromo");
    }

    public void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature)
    {
        //We don't currently track this event with unity analytics
    }

    public void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {
        //We don't currently track this event with unity analytics
    }

    public void TrackInterstitialAchievement1()
    {
        //No special unity event for this
    }

    public void TrackInterstitialAchievement2()
    {
        //No special unity event for this
    }

    public void TrackInterstitialShow()
    {
        // Interstitial shows are a plain custom event here, with no value or currency attached.
        Analytics.CustomEvent("interstitial_show");
    }

    public void TrackInterstitialFail()
    {
        Analytics.CustomEvent("interstitial_fail");
    }

    public void TrackInterstitialLeave()
    {
        Analytics.CustomEvent("interstitial_leave");
    }

    public void TrackRewardedVideoShow()
    {
        Analytics.CustomEvent("rewarded_video_show");
    }

    public void TrackRewardedVideoFail()
    {
        Analytics.CustomEvent("rewarded_video_fail");
    }

    public void TrackRewardedVideoLeave()
    {
        Analytics.CustomEvent("rewarded_video_leave");
    }
}
