using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Board row of a piece.
/// </summary>
[Game, Event(EventTarget.Self)]
public sealed class PositionYComponent : IComponent {

    public int value;
}
