using Entitas;

/// <summary>
/// Called when Destroyed is added to a gameState entity.
/// </summary>
public interface IGameStateDestroyedListener { void OnDestroyed(GameStateEntity entity); }
