/*
 * Listener for the tutorial-complete-tracked signal; receives only the GameStateEntity.
 */
using Entitas;

public interface ITutorialCompleteTrackedListener { void OnTutorialCompleteTracked(GameStateEntity entity); }
