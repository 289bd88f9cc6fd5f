/*
 * Unique flag set when the score boost fires; validation rejects input while it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique]
public class BlockScoreMultiplierBoostComponent : IComponent {
}
