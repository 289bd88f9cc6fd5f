/*
 * Stores each user setting and counter in Unity PlayerPrefs under a string key, and a default is
 * read when the key is absent. Booleans are kept as ints and the big score as its decimal text.
 */
using System.Numerics;
using UnityEngine;

public class PlayerPrefsUserData : IUserData
{
	public int purchasedBoosts
	{
		// Setters only write to PlayerPrefs and none here calls Save, so persistence follows
		// Unity's own write-out.
		get { return PlayerPrefs.GetInt("purchasedBoosts", 0); }
		set { PlayerPrefs.SetInt("purchasedBoosts", value); }
	}
	
	public bool pieceScoreBoostUnlocked
	{
		// Boost flags and counts start false and zero, so a new player has nothing unlocked.
		get { return getBool("pieceScoreBoostUnlocked", false); }

		set { setBool("pieceScoreBoostUnlocked", value); }
	}

	public int pieceScoreBoosts
	{
		get { return PlayerPrefs.GetInt("pieceScoreBoosts", 0); }

		set { PlayerPrefs.SetInt("pieceScoreBoosts", value); }
	}

	public bool pieceScoreBoostInfoSeen
	{
		get { return getBool("pieceScoreBoostInfoSeen", false); }

		set { setBool("pieceScoreBoostInfoSeen", value); }
	}

	public bool removePieceBoostUnlocked
	{
		get { return getBool("removePieceBoostUnlocked", false); }

		set { setBool("removePieceBoostUnlocked", value); }
	}

	public bool removePieceBoostInfoSeen
	{
		get { return getBool("removePieceBoostInfoSeen", false); }

		set { setBool("removePieceBoostInfoSeen", value); }
	}

	public bool scoreMultiplierBoostUnlocked
	{
		get { return getBool("scoreMultiplierBoostUnlocked", false); }

		set { setBool("scoreMultiplierBoostUnlocked", value); }
	}

	public int scoreMultiplierBoosts
	{
		get { return PlayerPrefs.GetInt("scoreMultiplierBoosts", 0); }

		set { PlayerPrefs.SetInt("scoreMultiplierBoosts", value); }
	}

	public bool scoreMultiplierBoostInfoSeen
	{
		get { return getBool("scoreMultiplierBoostInfoSeen", false); }

		set { setBool("scoreMultiplierBoostInfoSeen", value); }
	}

	public bool wildcardBoostUnlocked
	{
		get { return getBool("wildcardBoostUnlocked", false); }

		set { setBool("wildcardBoostUnlocked", value); }
	}

	public int wildcardBoosts
	{
		get { return PlayerPrefs.GetInt("wildcardBoosts", 0); }

		set { PlayerPrefs.SetInt("wildcardBoosts", value); }
	}

	public bool wildcardBoostInfoSeen
	{
		get { return getBool("wildcardBoostInfoSeen", false); }

		set { setBool("wildcardBoostInfoSeen", value); }
	}

	public bool rate
	{
		get { return getBool("rate", false); }

		set { setBool("rate", value); }
	}

	public string saveGame
	{
		// Returns an empty string when no save exists.
		get { return PlayerPrefs.GetString("saveGame", string.Empty); }

		set { PlayerPrefs.SetString("saveGame", value); }
	}

	public bool tutorialComplete
	{
		get { return getBool("tutorialComplete", false); }

		set { setBool("tutorialComplete", value); }
	}

	public bool tutorialCompleteTracked
	{
		get { return getBool("tutorialCompleteTracked", false); }

		set { setBool("tutorialCompleteTracked", value); }
	}

	public int gdprConsent
	{
		// Missing consent reads as Unknown, stored as its int value.
		get { return PlayerPrefs.GetInt("gdprConsent", (int)GdprConsent.Unknown); }

		set { PlayerPrefs.SetInt("gdprConsent", value); }
	}

	public bool sound
	{
		// Sound and vibration default to on, while the other flags default to off.
		get { return getBool("sound", true); }

		set { setBool("sound", value); }
	}

	public bool vibration
	{
		get { return getBool("vibration", true); }

		set { setBool("vibration", value); }
	}

	public bool noAds
	{
		get { return getBool("noAds", false); }

		set { setBool("noAds", value); }
	}

	public BigInteger score
	{
		// Parsed from decimal text so values beyond long survive; a stored string that is not a
		// number makes Parse throw.
		get { return BigInteger.Parse(PlayerPrefs.GetString("score", "0")); }
		set { PlayerPrefs.SetString("score", value.ToString()); }
	}

	public int lifetimeMultiplier
	{
		// Defaults to 1, so a fresh install multiplies by one.
		get { return PlayerPrefs.GetInt("lifetimeMultiplier", 1); }
		set { PlayerPrefs.SetInt("lifetimeMultiplier", value); }
	}

	public int xpLevel
	{
		// New players start at level 1, not 0.
		get { return PlayerPrefs.GetInt("xpLevel", 1); }
		set { PlayerPrefs.SetInt("xpLevel", value); }
	}

	public int totalXpEvents
	{
		// The stored key is totalPxEvents, not the property name, and renaming it would orphan
		// existing saves.
		get { return PlayerPrefs.GetInt("totalPxEvents", 0); }
		set { PlayerPrefs.SetInt("totalPxEvents", value); }
	}

	public string themeName
	{
		// Stored under the shorter key theme; the value is empty when it was never set.
		get { return PlayerPrefs.GetString("theme", string.Empty); }
		set { PlayerPrefs.SetString("theme", value); }
	}

	public bool firstRoundComplete
	{
		get { return getBool("firstRoundComplete", false); }
		set { setBool("firstRoundComplete", value); }
	}

	public int roundsPlayed
	{
		get { return PlayerPrefs.GetInt("roundsPlayed", 0); }
		set { PlayerPrefs.SetInt("roundsPlayed", value); }
	}

	public int interstitialsSeen
	{
		get { return PlayerPrefs.GetInt("interstitialsSeen", 0); }
		set { PlayerPrefs.SetInt("interstitialsSeen", value); }
	}

	/// <summary>
	/// Reads 1 as true and any other stored int as false; for example, a stored 2 reads false.
	/// </summary>
	private bool getBool(string key, bool defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	private void setBool(string key, bool value)
	{
		// Writes 1 or 0, the values getBool expects.
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}
