/*
 * Listener for the round-started signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface IRoundStartedListener { void OnRoundStarted(GameStateEntity entity); }
