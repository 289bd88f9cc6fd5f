/*
 * A unique int on the gameState context; only one entity may hold it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class LevelUpTimeIntervalComponent : IComponent {

    public int value;
}
