/*
 * Unique game-state flag for a finished tutorial, raising an Any event for listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Any), GameState]
[Unique]
public sealed class TutorialCompleteComponent : IComponent {
}
