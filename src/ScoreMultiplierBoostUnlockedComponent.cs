/*
 * Unique flag set at the XP threshold; unlocks the button and is saved.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique]
public sealed class ScoreMultiplierBoostUnlockedComponent : IComponent {
}
