/*
 * Listener for the waiting-for-user-input signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface IWaitingForUserInputListener { void OnWaitingForUserInput(GameStateEntity entity); }
