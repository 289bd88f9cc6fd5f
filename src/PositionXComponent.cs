using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Board column of a piece.
/// </summary>
[Game, Event(EventTarget.Self)]
public sealed class PositionXComponent : IComponent {

    public int value;
}
