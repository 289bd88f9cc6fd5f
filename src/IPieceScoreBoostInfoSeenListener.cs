using Entitas;

/// <summary>
/// Called when PieceScoreBoostInfoSeen is added to a gameState entity.
/// </summary>
public interface IPieceScoreBoostInfoSeenListener { void OnPieceScoreBoostInfoSeen(GameStateEntity entity); }
