using Entitas;

/// <summary>
/// Called when PieceScoreBoostNoAdAvailable is added to a gameState entity.
/// </summary>
public interface IPieceScoreBoostNoAdAvailableListener { void OnPieceScoreBoostNoAdAvailable(GameStateEntity entity); }
