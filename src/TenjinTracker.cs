/*
 * Forwards analytics events to a Tenjin instance fetched with the API key given to the
 * constructor. Most events become a named SendEvent, and session start connects first. Consent
 * maps to opt-in or opt-out. Both purchase kinds go through one Transaction call, with the field
 * the other platform lacks passed as null. The two interstitial achievement events send nothing.
 */
using System.Numerics;

public class TenjinTracker : ITracker
{
    readonly BaseTenjin _tracker;

    public TenjinTracker(string tenjinApiKey)
    {
        _tracker = Tenjin.getInstance(tenjinApiKey);
    }

    public void SetGdprConsent(bool consent)
    {
        if (consent)
        {
            _tracker.OptIn();
        }
        else
        {
            _tracker.OptOut();
        }
    }

    public void TrackSessionStart()
    {
        _tracker.Connect();
        _tracker.SendEvent("session_start");
    }

    public void TrackSessionEnd(int duration)
    {
        // Only the duration is sent, as a string value.
        _tracker.SendEvent("session_end", duration.ToString());
    }

    public void TrackRoundStart()
    {
        _tracker.SendEvent("round_start");
    }

    public void TrackRoundEnd(int duration, BigInteger score)
    {
        // Only the duration is sent; the score argument is not passed on.
        _tracker.SendEvent("round_end", duration.ToString());
    }

    public void TrackRestart()
    {
        _tracker.SendEvent("restart");
    }

    public void TrackTenRoundsPlayed()
    {
        _tracker.SendEvent("ten_rounds_played");
    }

    public void TrackTutorialComplete()
    {
        _tracker.SendEvent("tutorial_complete");
    }

    public void TrackRate()
    {
        _tracker.SendEvent("rate");
    }

    public void TrackXpromo()
    {
        _tracker.SendEvent("xpromo");
    }

    public void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature)
    {
        // Android purchases carry no transaction id, so null takes its place while the receipt and
        // signature are passed.
        _tracker.Transaction(productId, currencyCode, quantity, unitPrice, null, receipt, signature);
    }

    public void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {
        // iOS purchases pass a transaction id and receipt, with a null signature.
        _tracker.Transaction(productId, currencyCode, quantity, unitPrice, transactionId, receipt, null);
    }

    public void TrackInterstitialAchievement1()
    {
        //No special tenjin event for this
    }

    public void TrackInterstitialAchievement2()
    {
        //No special tenjin event for this
    }

    public void TrackInterstitialShow()
    {
        _tracker.SendEvent("interstitial_show");
    }

    public void TrackInterstitialFail()
    {
        _tracker.SendEvent("interstitial_fail");
    }

    public void TrackInterstitialLeave()
    {
        _tracker.SendEvent("interstitial_leave");
    }

    public void TrackRewardedVideoShow()
    {
        _tracker.SendEvent("rewarded_video_show");
    }

    public void TrackRewardedVideoFail()
    {
        _tracker.SendEvent("rewarded_video_fail");
    }

    public void TrackRewardedVideoLeave()
    {
        _tracker.SendEvent("rewarded_video_leave");
    }
}
