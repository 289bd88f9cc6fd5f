using Entitas;

/// <summary>
/// Called with the gameState entity and the new PieceScoreBoosts value.
/// </summary>
public interface IPieceScoreBoostsListener { void OnPieceScoreBoosts(GameStateEntity entity, int value); }
