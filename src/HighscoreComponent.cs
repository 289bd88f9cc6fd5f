/*
 * Unique game-state BigInteger, so the stored value has no fixed upper bound; setting it raises a
 * Self event.
 */
using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Self)]
public class HighscoreComponent : IComponent
{
    public BigInteger value;
}
