using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set on a piece that fell into a gap left by a merge; cleanup removes it.
/// </summary>
[Game, Cleanup(CleanupMode.RemoveComponent)]
public sealed class MovedBecauseOfMergeComponent : IComponent {
}
