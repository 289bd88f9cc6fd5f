/*
 * Listener for the score-multiplier boost info-seen signal; receives only the GameStateEntity.
 */
using Entitas;

public interface IScoreMultiplierBoostInfoSeenListener { void OnScoreMultiplierBoostInfoSeen(GameStateEntity entity); }
