/*
 * Implements the tracker interface by writing each event and its arguments to a debug logger named
 * after this type; nothing is sent anywhere else. AppServices hands it to TrackingService
 * alongside the other trackers.
 */
using System.Numerics;
using DesperateDevs.Logging;

public class DebugTracker : ITracker {

    /// <summary>
    /// This is read through AppServices at call time, so TrackInterstitialShow needs
    /// InitializeEarlyServices to have run first.
    /// </summary>
    static UserDataService userDataService { get { return AppServices.userDataService; } }
    readonly Logger _logger = fabl.GetLogger(typeof(DebugTracker).FullName);

    public void SetGdprConsent(bool consent) {
        _logger.Debug("SetGdprConsent, consent: " + consent);
    }

    public void TrackSessionStart() {
        _logger.Debug("TrackSessionStart");
    }

    public void TrackSessionEnd(int duration) {
        _logger.Debug("TrackSessionEnd, duration: " + duration);
    }

    public void TrackRoundStart() {
        _logger.Debug("TrackRoundStart");
    }

    /// <summary>
    /// The BigInteger score is turned into text by string concatenation, so large scores print in
    /// full.
    /// </summary>
    public void TrackRoundEnd(int duration, BigInteger score) {
        _logger.Debug("TrackRoundEnd duration: " + duration + ", score: " + score);
    }

    public void TrackRestart() {
        _logger.Debug("TrackRestart");
    }

    public void TrackTenRoundsPlayed() {
        _logger.Debug("TrackTenRoundsPlayed");
    }

    public void TrackTutorialComplete() {
        _logger.Debug("TrackTutorialComplete");
    }

    public void TrackRate() {
        _logger.Debug("TrackRate");
    }

    public void TrackXpromo() {
        _logger.Debug("TrackXpromo");
    }

    public void TrackAndroidPurchase(
        string productId,
        string currencyCode, int quantity, double unitPrice,
        string receipt, string signature
    ) {
        // A null receipt or signature is written as the word null, because string.Format would
        // otherwise print nothing for it, and that would look the same as an empty value in the
        // log.
        _logger.Debug(string.Format("{0}: {1}, {2}, {3}, {4}, {5}, {6}",
            "TrackAndroidPurchase", productId, currencyCode, quantity, unitPrice, receipt ?? "null", signature ?? "null"));
    }

    public void TrackIosPurchase(
        string productId,
        string currencyCode, int quantity, double unitPrice,
        string transactionId, string receipt
    ) {
        // This uses the same layout as the Android line, with the transaction id and receipt in
        // the last two slots.
        _logger.Debug(string.Format("{0}: {1}, {2}, {3}, {4}, {5}, {6}",
            "TrackIosPurchase", productId, currencyCode, quantity, unitPrice, transactionId ?? "null", receipt ?? "null"));
    }

    public void TrackInterstitialAchievement1() {
        _logger.Debug("TrackInterstitialAchievement1");
    }

    public void TrackInterstitialAchievement2() {
        _logger.Debug("TrackInterstitialAchievement2");
    }

    public void TrackInterstitialShow() {
        // Logs the interstitial count as it is stored in user data at the moment of the call.
        _logger.Debug("TrackInterstitialShowinterstitialsSeen: " + userDataService.interstitialsSeen);
    }

    public void TrackInterstitialFail() {
        _logger.Debug("TrackInterstitialFail");
    }

    public void TrackInterstitialLeave() {
        _logger.Debug("TrackInterstitialLeave");
    }

    public void TrackRewardedVideoShow() {
        _logger.Debug("TrackRewardedVideoShow");
    }

    public void TrackRewardedVideoFail() {
        _logger.Debug("TrackRewardedVideoFail");
    }

    public void TrackRewardedVideoLeave() {
        _logger.Debug("TrackRewardedVideoLeave");
    }
}
