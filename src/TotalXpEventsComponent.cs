/*
 * Unique GameState int; setting it raises an event for Any-target listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class TotalXpEventsComponent : IComponent {

    public int value;
}
