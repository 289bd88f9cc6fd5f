/*
 * Listener called when the request-select-piece signal is removed from a GameStateEntity.
 */
using Entitas;

public interface IRequestSelectPieceRemovedListener { void OnRequestSelectPieceRemoved(GameStateEntity entity); }
