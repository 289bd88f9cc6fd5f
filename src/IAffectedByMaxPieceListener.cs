using Entitas;

/// <summary>
/// Called when AffectedByMaxPiece is added to a game entity.
/// </summary>
public interface IAffectedByMaxPieceListener { void OnAffectedByMaxPiece(GameEntity entity); }
