/*
 * Unique one-shot flag; cleanup destroys its entity, so the notice fires once per set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique, Cleanup(CleanupMode.DestroyEntity)]
public sealed class RemovePieceBoostNoAdAvailableComponent : IComponent {
}
