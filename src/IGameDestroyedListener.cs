using Entitas;

/// <summary>
/// Called when Destroyed is added to a game entity.
/// </summary>
public interface IGameDestroyedListener { void OnDestroyed(GameEntity entity); }
