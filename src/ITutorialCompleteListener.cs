/*
 * Listener for the tutorial-complete signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface ITutorialCompleteListener { void OnTutorialComplete(GameStateEntity entity); }
