/*
 * Unique flag marking score-multiplier info as shown; saved to user data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique]
public class ScoreMultiplierBoostInfoSeenComponent : IComponent {
}
