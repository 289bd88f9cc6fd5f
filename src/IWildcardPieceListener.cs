/*
 * Listener for the wildcard-piece signal on a GameEntity rather than a GameStateEntity.
 */
using Entitas;

public interface IWildcardPieceListener { void OnWildcardPiece(GameEntity entity); }
