using Entitas;

/// <summary>
/// Called when GameOver is added to a gameState entity.
/// </summary>
public interface IGameOverListener { void OnGameOver(GameStateEntity entity); }
