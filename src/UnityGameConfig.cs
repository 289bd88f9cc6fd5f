/*
 * Gives IGameConfig a Unity asset that is created from the editor's Create menu and edited in the
 * Inspector. Unity serializes each private field marked SerializeField into the asset. The
 * matching public properties only read those fields back, so game code can read tuning values
 * without a way to assign them. Nothing here checks ranges or consistency, so any value set in the
 * Inspector reaches callers unchanged.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Game Config")]
public class UnityGameConfig : ScriptableObject, IGameConfig {

    /// <summary>
    /// Boost settings: each boost has an unlock threshold and a cooldown, and the piece score boost
    /// also has an array of level-ups and an interval.
    /// </summary>
    [SerializeField] int                    _unlockPieceScoreBoostAt;
    [SerializeField] int                    _pieceScoreBoostCooldown;
    [SerializeField] int[]                  _pieceScoreLevelUps;
    [SerializeField] int                    _pieceScoreLevelInterval;
    [SerializeField] int                    _spawnRangeOverflowRequiredNextRoundBoost;
    [SerializeField] int                    _unlockRemovePieceBoostAt;
    [SerializeField] int                    _removePieceBoostCooldown;
    [SerializeField] int                    _unlockScoreMultiplierBoostAt;
    [SerializeField] int                    _scoreMultiplierBoostCooldown;
    [SerializeField] int                    _unlockWildcardBoostAt;
    [SerializeField] int                    _wildcardBoostCooldown;

    /// <summary>
    /// General settings for rating prompts, ad-free allowances and continues; the rate prompt takes
    /// a start level and an interval, and the ad-free allowance takes seconds and tries.
    /// </summary>
    [SerializeField] int                    _rateStartLevel;
    [SerializeField] int                    _rateLevelInterval;
    [SerializeField] int                    _adFreeSeconds;
    [SerializeField] int                    _adFreeTries;
    [SerializeField] int                    _continues;
    /// <summary>
    /// Board and piece dimensions are stored as Vector2, so both axes are floats even where callers
    /// may expect whole cell counts.
    /// </summary>
    [SerializeField] Vector2                _board;
    [SerializeField] Vector2                _piece;
    /// <summary>
    /// Move cooldown values come as three ints: a base, an increase and a minimum. How they combine
    /// is decided by the code that reads them, not here.
    /// </summary>
    [SerializeField] int                    _moveCooldown; 
    [SerializeField] int                    _moveCooldownIncrease; 
    [SerializeField] int                    _minMoveCooldown; 
    /// <summary>
    /// These three are floats, unlike most neighbouring fields. badBricksStartAtMove is a float
    /// even though its name counts moves.
    /// </summary>
    [SerializeField] float                  _badBricksStartAtMove;
    [SerializeField] float                  _badBricksChance;
    [SerializeField] float                  _pieceThatFitsWellChance;
    /// <summary>
    /// Spawn ranges for board pieces and next pieces; spawnRangeOverflowRequiredNextRoundBoost
    /// above is stored separately from these two.
    /// </summary>
    [SerializeField] int                    _boardPieceSpawnRange;
    [SerializeField] int                    _nextPieceSpawnRange;
    /// <summary>
    /// Per-level tables edited as arrays in the Inspector; their lengths are whatever the asset
    /// holds and are not checked here.
    /// </summary>
    [SerializeField] int[]                  _lifetimeMultiplierLevels;
    [SerializeField] int[]                  _levelUpXpEvents;
    [SerializeField] int                    _levelUpForcedTimeInterval;
    [SerializeField] int                    _maxXpGain;
    /// <summary>
    /// Wildcard piece cooldowns come as a default value, a special value and a piece count that
    /// goes with the special value.
    /// </summary>
    [SerializeField] int                    _wildcardPieceCooldownDefault;
    [SerializeField] int                    _wildcardPieceCooldownSpecial;
    [SerializeField] int                    _wildcardPieceCooldownSpecialPieceCount;

    /// <summary>
    /// Each property returns its backing field directly, with no caching or conversion, so a value
    /// changed on the asset at runtime shows up on the next read.
    /// </summary>
    public int unlockPieceScoreBoostAt                      { get { return _unlockPieceScoreBoostAt;                    } }
    public int pieceScoreBoostCooldown                      { get { return _pieceScoreBoostCooldown;                    } }
    /// <summary>
    /// Arrays are reference types, so this and the other int[] properties hand callers the asset's
    /// own array; writing to an element changes the shared data for every reader.
    /// </summary>
    public int[] pieceScoreLevelUps                         { get { return _pieceScoreLevelUps;                         } }
    public int pieceScoreLevelInterval                      { get { return _pieceScoreLevelInterval;                    } }
    public int spawnRangeOverflowRequiredNextRoundBoost     { get { return _spawnRangeOverflowRequiredNextRoundBoost;   } }
    public int unlockRemovePieceBoostAt                     { get { return _unlockRemovePieceBoostAt;                   } }
    public int removePieceBoostCooldown                     { get { return _removePieceBoostCooldown;                   } }
    public int unlockScoreMultiplierBoostAt                 { get { return _unlockScoreMultiplierBoostAt;               } }
    public int scoreMultiplierBoostCooldown                 { get { return _scoreMultiplierBoostCooldown;               } }
    public int unlockWildcardBoostAt                        { get { return _unlockWildcardBoostAt;                      } }
    public int wildcardBoostCooldown                        { get { return _wildcardBoostCooldown;                      } }
    
    public int rateStartLevel                               { get { return _rateStartLevel;                             } }
    public int rateLevelInterval                            { get { return _rateLevelInterval;                          } }
    public int adFreeSeconds                                { get { return _adFreeSeconds;                              } }
    public int adFreeTries                                  { get { return _adFreeTries;                                } }
    public int continues                                    { get { return _continues;                                  } }
    /// <summary>
    /// Vector2 is a struct, so board and piece return copies, and changing the returned value does
    /// not touch the asset.
    /// </summary>
    public Vector2 board                                    { get { return _board;                                      } }
    public Vector2 piece                                    { get { return _piece;                                      } }
    public int moveCooldown                                 { get { return _moveCooldown;                               } }
    public int moveCooldownIncrease                         { get { return _moveCooldownIncrease;                       } }
    public int minMoveCooldown                              { get { return _minMoveCooldown;                            } }
    public float badBricksStartAtMove                       { get { return _badBricksStartAtMove;                       } }
    public float badBricksChance                            { get { return _badBricksChance;                            } }
    public float pieceThatFitsWellChance                    { get { return _pieceThatFitsWellChance;                    } }
    public int boardPieceSpawnRange                         { get { return _boardPieceSpawnRange;                       } }
    public int nextPieceSpawnRange                          { get { return _nextPieceSpawnRange;                        } }
    public int[] lifetimeMultiplierLevels                   { get { return _lifetimeMultiplierLevels;                   } }
    public int[] levelUpXpEvents                            { get { return _levelUpXpEvents;                            } }
    public int levelUpForcedTimeInterval                    { get { return _levelUpForcedTimeInterval;                  } }
    public int maxXpGain                                    { get { return _maxXpGain;                                  } }
    public int wildcardPieceCooldownDefault                 { get { return _wildcardPieceCooldownDefault;               } }
    public int wildcardPieceCooldownSpecial                 { get { return _wildcardPieceCooldownSpecial;               } }
    public int wildcardPieceCooldownSpecialPieceCount       { get { return _wildcardPieceCooldownSpecialPieceCount;     } }
}
