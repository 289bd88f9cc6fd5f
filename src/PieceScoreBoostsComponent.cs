/*
 * Unique game-state piece-score boost level; each change raises an event that saves it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public class PieceScoreBoostsComponent : IComponent
{
	public int value;
}
