using Entitas;

/// <summary>
/// Called with the gameState entity and the new Cooldown fields (value, startValue, autoDestroy).
/// </summary>
public interface ICooldownListener { void OnCooldown(GameStateEntity entity, int value, int startValue, bool autoDestroy); }
