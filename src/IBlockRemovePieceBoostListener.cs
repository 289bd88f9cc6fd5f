using Entitas;

/// <summary>
/// Called when BlockRemovePieceBoost is added to a gameState entity.
/// </summary>
public interface IBlockRemovePieceBoostListener { void OnBlockRemovePieceBoost(GameStateEntity entity); }
