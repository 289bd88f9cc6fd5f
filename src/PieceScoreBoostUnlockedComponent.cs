/*
 * Unique flag set on unlock; listeners unlock the button and persist it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class PieceScoreBoostUnlockedComponent : IComponent
{
}
