/*
 * Listener for the remove-piece boost no-ad-available signal; receives only the GameStateEntity.
 */
using Entitas;

public interface IRemovePieceBoostNoAdAvailableListener { void OnRemovePieceBoostNoAdAvailable(GameStateEntity entity); }
