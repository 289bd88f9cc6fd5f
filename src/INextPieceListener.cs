using Entitas;

/// <summary>
/// Called when NextPiece is added to a game entity.
/// </summary>
public interface INextPieceListener { void OnNextPiece(GameEntity entity); }
