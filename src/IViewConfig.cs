using GameKit;

/// <summary>
/// Marked [Config] for GameKit. Has no members yet; UnityViewConfig supplies it as an asset.
/// </summary>
[Config]
public interface IViewConfig
{
}
