/*
 * Listener for the score-multiplier boost unlocked signal; receives only the GameStateEntity.
 */
using Entitas;

public interface IScoreMultiplierBoostUnlockedListener { void OnScoreMultiplierBoostUnlocked(GameStateEntity entity); }
