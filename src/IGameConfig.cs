/*
 * Read-only gameplay settings marked with the Config attribute; systems read them through
 * configService.gameConfig, as IncreaseLifetimeMultiplierSystem does.
 */
using GameKit;
using UnityEngine;

[Config]
public interface IGameConfig
{
    int unlockPieceScoreBoostAt { get; }
    int pieceScoreBoostCooldown { get; }
    int[] pieceScoreLevelUps { get; }
    int pieceScoreLevelInterval { get; }
    int spawnRangeOverflowRequiredNextRoundBoost { get; }
    int unlockRemovePieceBoostAt { get; }
    int removePieceBoostCooldown { get; }
    int unlockScoreMultiplierBoostAt { get; }
    int scoreMultiplierBoostCooldown { get; }
    int unlockWildcardBoostAt { get; }
    int wildcardBoostCooldown { get; }
    int rateStartLevel { get; }
    int rateLevelInterval { get; }
    int adFreeSeconds { get; }
    int adFreeTries { get; }
    int continues { get; }
    Vector2 board { get; }
    Vector2 piece { get; }
    int moveCooldown { get; }
    int moveCooldownIncrease { get; }
    int minMoveCooldown { get; }
    float badBricksStartAtMove { get; }
    float badBricksChance { get; }
    float pieceThatFitsWellChance { get; }
    int boardPieceSpawnRange { get; }
    int nextPieceSpawnRange { get; }
    /// <summary>
    /// Thresholds checked in order by IncreaseLifetimeMultiplierSystem: the multiplier becomes one
    /// plus the index of the first threshold above the current XP level. For example, with {5, 10},
    /// level 7 first falls below 10 at index 1, giving multiplier 2. A level at or above every
    /// entry leaves the multiplier unchanged.
    /// </summary>
    int[] lifetimeMultiplierLevels { get; }
    int[] levelUpXpEvents { get; }
    int levelUpForcedTimeInterval { get; }
    int maxXpGain { get; }
    int wildcardPieceCooldownDefault { get; }
    int wildcardPieceCooldownSpecial { get; }
    int wildcardPieceCooldownSpecialPieceCount { get; }
}
