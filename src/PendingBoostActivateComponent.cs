using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Boosts being activated; drops wait while it is not zero.
/// </summary>
[GameState, Unique]
public sealed class PendingBoostActivateComponent : IComponent {

    public int value;
}
