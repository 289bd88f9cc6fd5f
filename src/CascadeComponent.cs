using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique integer on the game-state entity; replacing it fires the Any event.
/// </summary>
[GameState]
[Unique]
[Event(EventTarget.Any)]
public class CascadeComponent : IComponent
{
    public int value;
}
