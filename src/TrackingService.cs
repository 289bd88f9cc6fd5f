/*
 * Fans each tracking call out to every ITracker given to the constructor, in array order. It keeps
 * the start times of the current session and round so the end calls can compute rounded durations.
 * It reads the score from game state at round end and counts interstitials in user data to fire
 * two milestone events. Consent is applied once, in the constructor, from the stored GDPR setting.
 */
using System.Numerics;

public class TrackingService
{
    readonly Contexts _contexts;
    readonly UserDataService _userDataService;
    readonly TimeService _timeService;
    /// <summary>
    /// The array passed as params; a call with no trackers gives an empty array, so each Track
    /// method then does only its own bookkeeping.
    /// </summary>
    readonly ITracker[] _tracker;

    /// <summary>
    /// Both start times stay at zero until the matching start call, so an end call without a start
    /// measures from time zero.
    /// </summary>
    float _sessionStartedTime;
    float _roundStartedTime;

    public TrackingService(Contexts contexts, UserDataService userDataService, TimeService timeService, params ITracker[] tracker)
    {
        _contexts = contexts;
        _userDataService = userDataService;
        _timeService     = timeService;
        _tracker = tracker;

        // Any stored value other than Denied counts as consent.
        setGdprConsent(userDataService.gdprConsent != (int)GdprConsent.Denied);
    }

    void setGdprConsent(bool consent)
    {
        foreach (var tracker in _tracker)
        {
            tracker.SetGdprConsent(consent);
        }
    }

    public void TrackSessionStart()
    {
        _sessionStartedTime = _timeService.time;

        foreach (var tracker in _tracker)
        {
            tracker.TrackSessionStart();
        }
    }

    public void TrackSessionEnd()
    {
        // A start at 12.4 and an end at 75.9 give Math.Round(63.5) = 64, as halves round to the
        // even number.
        var duration = (int)System.Math.Round(_timeService.time - _sessionStartedTime);

        foreach (var tracker in _tracker)
        {
            tracker.TrackSessionEnd(duration);
        }
    }

    public void TrackRoundStart()
    {
        _roundStartedTime = _timeService.time;

        foreach (var tracker in _tracker)
        {
            tracker.TrackRoundStart();
        }
    }

    public void TrackRoundEnd()
    {
        var duration = (int)System.Math.Round(_timeService.time - _roundStartedTime);
        // The score is read from game state at this call, so it reflects whatever the state holds
        // when the round end is tracked.
        var score = _contexts.gameState.score.value;

        foreach (var tracker in _tracker)
        {
            tracker.TrackRoundEnd(duration, score);
        }
    }

    public void TrackRestart()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackRestart();
        }
    }

    public void TrackTenRoundsPlayed()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackTenRoundsPlayed();
        }
    }

    public void TrackTutorialComplete()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackTutorialComplete();
        }
    }

    public void TrackRate()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackRate();
        }
    }

    public void TrackXpromo()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackXpromo();
        }
    }

    /// <summary>
    /// Every purchase is sent as an Android purchase, with the signature taken from the receipt
    /// parsed as Google purchase data.
    /// </summary>
    public void TrackPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {
        var purchaseData = new GooglePurchaseData(receipt);

        foreach (var tracker in _tracker)
        {
            tracker.TrackAndroidPurchase(productId, currencyCode, quantity, unitPrice, receipt, purchaseData.signature);
        }
    }

    public void TrackInterstitialShow()
    {
        // The count is raised before the checks, so the tenth interstitial fires the first
        // milestone and the twenty-fifth the second. Both checks test equality, so each fires only
        // at that exact count.
        _userDataService.interstitialsSeen++;

        if (_userDataService.interstitialsSeen == 10)
        {
            foreach (var tracker in _tracker)
            {
                tracker.TrackInterstitialAchievement1();
            }
        }

        if (_userDataService.interstitialsSeen == 25)
        {
            foreach (var tracker in _tracker)
            {
                tracker.TrackInterstitialAchievement2();
            }
        }
        // The show event goes out after any milestone, on every call.
        foreach (var tracker in _tracker)
        {
            tracker.TrackInterstitialShow();
        }
    }

    public void TrackInterstitialFail()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackInterstitialFail();
        }
    }

    public void TrackInterstitialLeave()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackInterstitialLeave();
        }
    }

    public void TrackRewardedVideoShow()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackRewardedVideoShow();
        }
    }

    public void TrackRewardedVideoFail()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackRewardedVideoFail();
        }
    }

    public void TrackRewardedVideoLeave()
    {
        foreach (var tracker in _tracker)
        {
            tracker.TrackRewardedVideoLeave();
        }
    }
}
