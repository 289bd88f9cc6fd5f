using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// The piece this one merges into.
/// </summary>
[Game]
public sealed class MergeWithComponent : IComponent {

    public GameEntity value;
}
