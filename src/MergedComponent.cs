using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set on a piece that merged this frame; ScoreSystem scores it and cleanup removes it.
/// </summary>
[Game, Cleanup(CleanupMode.RemoveComponent)]
public sealed class MergedComponent : IComponent {
}
