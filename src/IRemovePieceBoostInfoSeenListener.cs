/*
 * Listener for the remove-piece boost info-seen signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface IRemovePieceBoostInfoSeenListener { void OnRemovePieceBoostInfoSeen(GameStateEntity entity); }
