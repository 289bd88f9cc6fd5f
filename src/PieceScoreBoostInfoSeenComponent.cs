/*
 * Unique flag marking the piece-score boost info as shown; it is saved when set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public class PieceScoreBoostInfoSeenComponent : IComponent
{
}
