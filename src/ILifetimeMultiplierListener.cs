using Entitas;

/// <summary>
/// Called with the gameState entity and the new LifetimeMultiplier value.
/// </summary>
public interface ILifetimeMultiplierListener { void OnLifetimeMultiplier(GameStateEntity entity, int value); }
