/*
 * Unique game-state flag; while it is present, piece-score boost input is rejected, and its
 * changes raise events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class BlockPieceScoreBoostComponent : IComponent
{
}
