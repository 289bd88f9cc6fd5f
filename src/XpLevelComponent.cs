/*
 * Unique GameState int; setting it raises an Any-target event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class XpLevelComponent : IComponent {

    public int value;
}
