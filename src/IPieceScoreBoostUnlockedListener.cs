using Entitas;

/// <summary>
/// Called when PieceScoreBoostUnlocked is added to a gameState entity.
/// </summary>
public interface IPieceScoreBoostUnlockedListener { void OnPieceScoreBoostUnlocked(GameStateEntity entity); }
