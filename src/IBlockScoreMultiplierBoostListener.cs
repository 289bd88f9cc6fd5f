using Entitas;

/// <summary>
/// Called when BlockScoreMultiplierBoost is added to a gameState entity.
/// </summary>
public interface IBlockScoreMultiplierBoostListener { void OnBlockScoreMultiplierBoost(GameStateEntity entity); }
