using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set when the current piece is dropped; it then falls without waiting for the cooldown.
/// </summary>
[Game]
public sealed class DroppingComponent : IComponent {
}
