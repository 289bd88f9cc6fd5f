using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// One group of matching pieces found while resolving the board; not unique.
/// </summary>
[GameState, Cleanup(CleanupMode.DestroyEntity)]
public sealed class MatchProxyComponent : IComponent {

    public GameEntity[] value;
}
