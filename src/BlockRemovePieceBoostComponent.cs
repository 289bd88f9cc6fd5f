/*
 * Unique game-state flag; RemovePieceBoostButton listens to that entity's cooldown once it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Any), Unique]
public sealed class BlockRemovePieceBoostComponent : IComponent {
}
