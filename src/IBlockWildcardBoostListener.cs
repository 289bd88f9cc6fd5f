using Entitas;

/// <summary>
/// Called when BlockWildcardBoost is added to a gameState entity.
/// </summary>
public interface IBlockWildcardBoostListener { void OnBlockWildcardBoost(GameStateEntity entity); }
