using Entitas;

/// <summary>
/// Called with the gameState entity and the new silent value.
/// </summary>
public interface IGamePausedListener { void OnGamePaused(GameStateEntity entity, bool silent); }
