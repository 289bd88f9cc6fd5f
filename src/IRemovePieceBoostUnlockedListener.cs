/*
 * Listener for the remove-piece boost unlocked signal; receives only the GameStateEntity.
 */
using Entitas;

public interface IRemovePieceBoostUnlockedListener { void OnRemovePieceBoostUnlocked(GameStateEntity entity); }
