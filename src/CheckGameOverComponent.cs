using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Triggers CheckGameOverSystem, which clears it again in its cleanup.
/// </summary>
[GameState, Unique]
public sealed class CheckGameOverComponent : IComponent {
}
