using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class MoveCooldownComponent : IComponent {

    public int tick;
    public int increaseEvery;
    public int increases;
}

public static class MoveCooldownComponentExtension
{
    /// <summary>
    /// Sets the tick back to the current interval: moveCooldown, one shorter for every
    /// increaseEvery counted pieces, but never below minMoveCooldown. With 10, every 5 and a
    /// minimum of 4, twelve pieces give 8.
    /// </summary>
    public static void ResetCooldown(this GameStateContext context)
    {
        var moveCooldown = context.moveCooldown;
        context.ReplaceMoveCooldown(getInterval(moveCooldown.increaseEvery, moveCooldown.increases),
            moveCooldown.increaseEvery, moveCooldown.increases);
    }

    /// <summary>
    /// Counts one more piece towards the next shortening, then resets the tick.
    /// </summary>
    public static void ResetAndIncreaseCooldown(this GameStateContext context)
    {
        var moveCooldown = context.moveCooldown;
        var increases = moveCooldown.increases + 1;
        context.ReplaceMoveCooldown(getInterval(moveCooldown.increaseEvery, increases),
            moveCooldown.increaseEvery, increases);
    }

    static int getInterval(int increaseEvery, int increases)
    {
        var gameConfig = AppServices.configService.gameConfig;
        return System.Math.Max(gameConfig.minMoveCooldown, gameConfig.moveCooldown - increases / increaseEvery);
    }
}
