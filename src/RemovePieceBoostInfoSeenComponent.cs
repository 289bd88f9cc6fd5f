/*
 * Unique flag set once remove-piece info has shown; saved to user data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique]
public class RemovePieceBoostInfoSeenComponent : IComponent {
}
