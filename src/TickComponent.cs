using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class TickComponent : IComponent {
    /// <summary>
    /// Counts frames since TickSystem initialized.
    /// </summary>
    public int value;
}
