using Entitas;

/// <summary>
/// Called when BlockPieceScoreBoost is added to a gameState entity.
/// </summary>
public interface IBlockPieceScoreBoostListener { void OnBlockPieceScoreBoost(GameStateEntity entity); }
