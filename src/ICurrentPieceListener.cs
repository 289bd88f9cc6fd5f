using Entitas;

/// <summary>
/// Called when CurrentPiece is added to a game entity.
/// </summary>
public interface ICurrentPieceListener { void OnCurrentPiece(GameEntity entity); }
