/*
 * Listener for the request-select-piece signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface IRequestSelectPieceListener { void OnRequestSelectPiece(GameStateEntity entity); }
