using Entitas;

/// <summary>
/// Called with the game entity and the new Asset value.
/// </summary>
public interface IAssetListener { void OnAsset(GameEntity entity, string value); }
