using Entitas;

/// <summary>
/// Called with the game entity and the new Health value.
/// </summary>
public interface IHealthListener { void OnHealth(GameEntity entity, int value); }
