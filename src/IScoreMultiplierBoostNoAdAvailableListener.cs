/*
 * Listener for the score-multiplier boost no-ad-available signal; receives the GameStateEntity
 * only.
 */
using Entitas;

public interface IScoreMultiplierBoostNoAdAvailableListener { void OnScoreMultiplierBoostNoAdAvailable(GameStateEntity entity); }
