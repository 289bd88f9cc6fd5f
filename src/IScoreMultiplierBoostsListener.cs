/*
 * Listener receiving a GameStateEntity and its score-multiplier boost count as an int.
 */
using Entitas;

public interface IScoreMultiplierBoostsListener { void OnScoreMultiplierBoosts(GameStateEntity entity, int value); }
