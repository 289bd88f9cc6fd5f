using Entitas;

/// <summary>
/// Called with the gameState entity and the new Cascade value.
/// </summary>
public interface ICascadeListener { void OnCascade(GameStateEntity entity, int value); }
