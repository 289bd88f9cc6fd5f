using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// A wildcard piece merges with any neighbour.
/// </summary>
[Game, Event(EventTarget.Self)]
public sealed class WildcardPieceComponent : IComponent {
}
