/*
 * Each property here forwards to the wrapped user-data store, so callers use one service whatever
 * the storage is. The consent setter is the exception: it writes only on change and then raises an
 * event saying whether consent is now granted.
 */
using System;
using System.Numerics;

public class UserDataService : IUserData
{
	/// <summary>
	/// The backing store, which is not null-checked, so a null store fails on first access.
	/// </summary>
	private readonly IUserData _userData;

	public UserDataService(IUserData userData)
	{
		_userData = userData;
	}

	/// <summary>
	/// Purchased boost count; the sync system writes its changes here.
	/// </summary>
	public int purchasedBoosts
	{
		get { return _userData.purchasedBoosts; }
		set { _userData.purchasedBoosts = value; }
	}
	
	public bool pieceScoreBoostUnlocked
	{
		get { return _userData.pieceScoreBoostUnlocked; }

		set { _userData.pieceScoreBoostUnlocked = value; }
	}

	public int pieceScoreBoosts
	{
		get { return _userData.pieceScoreBoosts; }

		set { _userData.pieceScoreBoosts = value; }
	}

	public bool pieceScoreBoostInfoSeen
	{
		get { return _userData.pieceScoreBoostInfoSeen; }

		set { _userData.pieceScoreBoostInfoSeen = value; }
	}

	public bool removePieceBoostUnlocked
	{
		get { return _userData.removePieceBoostUnlocked; }

		set { _userData.removePieceBoostUnlocked = value; }
	}

	public bool removePieceBoostInfoSeen
	{
		get { return _userData.removePieceBoostInfoSeen; }

		set { _userData.removePieceBoostInfoSeen = value; }
	}

	public bool scoreMultiplierBoostUnlocked
	{
		get { return _userData.scoreMultiplierBoostUnlocked; }

		set { _userData.scoreMultiplierBoostUnlocked = value; }
	}

	public int scoreMultiplierBoosts
	{
		get { return _userData.scoreMultiplierBoosts; }

		set { _userData.scoreMultiplierBoosts = value; }
	}

	public bool scoreMultiplierBoostInfoSeen
	{
		get { return _userData.scoreMultiplierBoostInfoSeen; }

		set { _userData.scoreMultiplierBoostInfoSeen = value; }
	}

	public bool wildcardBoostUnlocked
	{
		get { return _userData.wildcardBoostUnlocked; }

		set { _userData.wildcardBoostUnlocked = value; }
	}

	public int wildcardBoosts
	{
		get { return _userData.wildcardBoosts; }

		set { _userData.wildcardBoosts = value; }
	}

	public bool wildcardBoostInfoSeen
	{
		get { return _userData.wildcardBoostInfoSeen; }

		set { _userData.wildcardBoostInfoSeen = value; }
	}

	public bool rate
	{
		get { return _userData.rate; }

		set { _userData.rate = value; }
	}

	public string saveGame
	{
		get { return _userData.saveGame; }

		set { _userData.saveGame = value; }
	}

	public bool tutorialComplete
	{
		get { return _userData.tutorialComplete; }

		set { _userData.tutorialComplete = value; }
	}

	public bool tutorialCompleteTracked
	{
		get { return _userData.tutorialCompleteTracked; }

		set { _userData.tutorialCompleteTracked = value; }
	}

	/// <summary>
	/// Raised only from the consent setter below; writes made directly to the backing store do not
	/// fire it.
	/// </summary>
	public event Action<bool> OnGdprConsent;

	public int gdprConsent
	{
		get { return _userData.gdprConsent; }

		set
		{
			// Compares with the stored value, so setting the same value again stores nothing and
			// raises nothing.
			if (value != _userData.gdprConsent)
			{
				_userData.gdprConsent = value;

				if (OnGdprConsent != null)
				{
					// Handlers run after the write and receive true only for Granted. Example:
					// Unknown to Granted sends true, Granted to Unknown sends false, and Granted
					// to Granted sends nothing.
					OnGdprConsent(_userData.gdprConsent == (int)GdprConsent.Granted);
				}
			}
		}
	}

	public bool sound
	{
		get { return _userData.sound; }

		set { _userData.sound = value; }
	}

	public bool vibration
	{
		get { return _userData.vibration; }

		set { _userData.vibration = value; }
	}

	public bool noAds
	{
		get { return _userData.noAds; }

		set { _userData.noAds = value; }
	}

	public string themeName
	{
		get { return _userData.themeName; }

		set { _userData.themeName = value; }
	}

	public int roundsPlayed
	{
		get { return _userData.roundsPlayed; }

		set { _userData.roundsPlayed = value; }
	}

	/// <summary>
	/// The score passes through as a BigInteger, and its encoding is left to the store.
	/// </summary>
	public BigInteger score
	{
		get { return _userData.score; }
		set { _userData.score = value; }
	}

	public int lifetimeMultiplier
	{
		get { return _userData.lifetimeMultiplier; }
		set { _userData.lifetimeMultiplier = value; }
	}

	public int xpLevel
	{
		get { return _userData.xpLevel; }
		set { _userData.xpLevel = value; }
	}

	public int totalXpEvents
	{
		get { return _userData.totalXpEvents; }
		set { _userData.totalXpEvents = value; }
	}

	public int interstitialsSeen
	{
		get { return _userData.interstitialsSeen; }
		set { _userData.interstitialsSeen = value; }
	}
}
