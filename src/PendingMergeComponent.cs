using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Merges still animating; pieces move on when it is zero.
/// </summary>
[GameState, Unique]
public sealed class PendingMergeComponent : IComponent {

    public int value;
}
