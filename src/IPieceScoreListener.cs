using Entitas;

/// <summary>
/// Called with the game entity and the new PieceScore value.
/// </summary>
public interface IPieceScoreListener { void OnPieceScore(GameEntity entity, int value); }
