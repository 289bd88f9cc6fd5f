/*
 * Unique flag set at the XP threshold; the button unlocks on it and sync saves it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique]
public sealed class RemovePieceBoostUnlockedComponent : IComponent {
}
