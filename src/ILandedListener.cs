using Entitas;

/// <summary>
/// Called when Landed is added to a game entity.
/// </summary>
public interface ILandedListener { void OnLanded(GameEntity entity); }
