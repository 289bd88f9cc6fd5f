/*
 * Unique GameState flag with no data; adding it raises an Any-target event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class ResumeGameCountdownComponent : IComponent {
}
