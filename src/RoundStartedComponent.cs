/*
 * Unique game state flag; any-listeners hear it at priority -10.
 */
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any, priority: -10)]
public sealed class RoundStartedComponent : Entitas.IComponent {
}
