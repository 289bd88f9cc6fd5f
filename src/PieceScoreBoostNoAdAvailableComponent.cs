/*
 * Unique flag destroyed by generated cleanup, so each raise notifies listeners once.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class PieceScoreBoostNoAdAvailableComponent : IComponent
{
}
