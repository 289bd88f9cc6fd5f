/*
 * Unique game-state component that holds a single integer value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class NextRoundFirstPieceScoreComponent  : IComponent 
{
    public int value;
}
