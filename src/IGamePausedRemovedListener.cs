using Entitas;

/// <summary>
/// Called when GamePaused is removed from a gameState entity.
/// </summary>
public interface IGamePausedRemovedListener { void OnGamePausedRemoved(GameStateEntity entity); }
