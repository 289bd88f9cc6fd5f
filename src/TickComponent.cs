using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class TickComponent : IComponent {
    /// <summary>
    /// Counts seconds of game time since TickSystem initialized.
    /// </summary>
    public int value;
}
