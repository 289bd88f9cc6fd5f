/*
 * Analytics contract covering GDPR consent, session and round lifecycle, milestones such as ten
 * rounds played, tutorial completion and rating, per-platform purchases, and interstitial and
 * rewarded-video show, fail and leave outcomes. Alongside it, TrackingEvents holds the string
 * names used for these events. Callers pass typed values such as an int duration and a BigInteger
 * score rather than raw event strings.
 */
using System.Numerics;

public interface ITracker {

	void SetGdprConsent(bool consent);

	void TrackSessionStart();
	void TrackSessionEnd (int duration);
	void TrackRoundStart();
	/// <summary>
	/// Score is a BigInteger, matching the score type used by IUserData and IScoreListener.
	/// </summary>
	void TrackRoundEnd (int duration, BigInteger score);
	void TrackRestart();
	void TrackTenRoundsPlayed();
	void TrackTutorialComplete();
	void TrackRate();
	void TrackXpromo();
	/// <summary>
	/// iOS purchases carry a transaction id and receipt; the Android variant takes a receipt and
	/// signature instead.
	/// </summary>
	void TrackIosPurchase (string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt);
	void TrackAndroidPurchase (string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature);
	void TrackInterstitialAchievement1();
	void TrackInterstitialAchievement2();
	void TrackInterstitialShow();
	void TrackInterstitialFail();
	void TrackInterstitialLeave();
	void TrackRewardedVideoShow();
	void TrackRewardedVideoFail();
	void TrackRewardedVideoLeave();
}

/// <summary>
/// The list mixes event names with names such as duration, score, theme and xp_level that have no
/// matching Track method.
/// </summary>
public static class TrackingEvents {
	public const string SESSION_START = "session_start";
	public const string SESSION_END = "session_end";
	public const string ROUND_START = "round_start";
	public const string ROUND_END = "round_end";
	public const string RESTART = "restart";
	public const string TEN_ROUNDS_PLAYED = "ten_rounds_played";
	public const string TUTORIAL_COMPLETE = "tutorial_complete";
	public const string RATE = "rate";
	public const string X_PROMO = "xpromo";
	public const string THEME = "theme";
	public const string DURATION = "duration";
	public const string SCORE = "score";
	public const string XP_LEVEL = "xp_level";
	public const string INTERSTITIAL_SHOW = "interstitial_show";
	public const string INTERSTITIAL_FAIL = "interstitial_fail";
	public const string INTERSTITIAL_LEAVE = "interstitial_leave";
	public const string REWARDED_VIDEO_SHOW = "rewarded_video_show";
	public const string REWARDED_VIDEO_FAIL = "rewarded_video_fail";
	public const string REWARDED_VIDEO_LEAVE = "rewarded_video_leave";
}
