/*
 * Read-write user state: boost counts with unlock and info-seen flags per boost type, settings
 * such as sound, vibration, no-ads and theme name, tutorial and rate flags, and savegame fields
 * for rounds, BigInteger score, multiplier, XP and interstitials seen.
 */
using System.Numerics;

public interface IUserData {

	int purchasedBoosts { get; set; }

	bool pieceScoreBoostUnlocked { get; set; }
	int pieceScoreBoosts { get; set; }
	bool pieceScoreBoostInfoSeen { get; set; }

	/// <summary>
	/// The remove-piece boost has unlock and info-seen flags but, unlike the other boosts, no count
	/// property.
	/// </summary>
	bool removePieceBoostUnlocked { get; set; }
	bool removePieceBoostInfoSeen { get; set; }

	bool scoreMultiplierBoostUnlocked { get; set; }
	int scoreMultiplierBoosts { get; set; }
	bool scoreMultiplierBoostInfoSeen { get; set; }

	bool wildcardBoostUnlocked { get; set; }
	int wildcardBoosts { get; set; }
	bool wildcardBoostInfoSeen { get; set; }

	bool rate { get; set; }

    string saveGame { get; set; }
    bool tutorialComplete { get; set; }
    bool tutorialCompleteTracked { get; set; }
    /// <summary>
    /// Held as an int rather than a bool, so it can represent more than two consent states.
    /// </summary>
    int gdprConsent { get; set; }
    bool sound { get; set; }
    bool vibration { get; set; }
    bool noAds { get; set; }
    string themeName { get; set; }

    // savegame
    int roundsPlayed { get; set; }
    BigInteger score { get; set; }
    int lifetimeMultiplier { get; set; }
    int xpLevel { get; set; }
	int totalXpEvents { get; set; }

    int interstitialsSeen { get; set; }
}
