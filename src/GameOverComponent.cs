/*
 * Unique game state flag; setting it notifies any listener.
 */
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class GameOverComponent : Entitas.IComponent {
}
