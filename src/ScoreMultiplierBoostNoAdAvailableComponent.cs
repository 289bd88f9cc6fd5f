/*
 * Unique one-shot flag; cleanup destroys its entity after the no-ads notice.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique, Cleanup(CleanupMode.DestroyEntity)]
public sealed class ScoreMultiplierBoostNoAdAvailableComponent : IComponent {
}
