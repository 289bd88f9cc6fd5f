/*
 * Unique game-state flag recording that tutorial completion was reported to tracking.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Any), GameState]
[Unique]
public sealed class TutorialCompleteTrackedComponent : IComponent {
}
