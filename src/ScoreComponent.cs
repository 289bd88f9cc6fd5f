/*
 * Unique game state score held as a BigInteger. Its extension multiplies each added amount by
 * cascade plus the lifetime and boost multipliers.
 */
using System.Numerics;

using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class ScoreComponent : Entitas.IComponent {

    public BigInteger value;
}

public static class ScoreComponentExtension
{
    public static void AddScore(this GameStateContext context, BigInteger score)
    {
        if (score == 0)
            return;

        var cascade = context.cascade.value;
        // Adding 10 with cascade 2, lifetime 1 and boosts 0 raises the score by 30.
        score *= cascade + context.lifetimeMultiplier.value + context.scoreMultiplierBoosts.value;
        context.ReplaceScore(context.score.value + score);
    }
}
