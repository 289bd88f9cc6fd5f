/*
 * Unique flag with added and removed events driving the select-piece prompt.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed), Unique]
public sealed class RequestSelectPieceComponent : IComponent {
}
