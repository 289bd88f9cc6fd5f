/*
 * Reacts to XP level changes in the game-state context and maps the level to a lifetime multiplier
 * through the configured thresholds. It replaces the multiplier only when the result differs from
 * the current value, so an unchanged result raises no Any event.
 */
using System.Collections.Generic;
using Entitas;
public sealed class IncreaseLifetimeMultiplierSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;

    public IncreaseLifetimeMultiplierSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    private static ConfigService configService => AppServices.configService;

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.XpLevel);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasXpLevel;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // SingleEntity expects exactly one collected entity and throws otherwise.
        var xpLevel = entities.SingleEntity().xpLevel.value;

        var levels = configService.gameConfig.lifetimeMultiplierLevels;

        // If no threshold exceeds the level, the loop ends without a return inside it and the
        // multiplier keeps its old value.
        for (var i = 0; i < levels.Length; i++)
        {
            if (xpLevel < levels[i])
            {
                var newMultiplier = i + 1;

                if (newMultiplier != _contexts.gameState.lifetimeMultiplier.value)
                {
                    _contexts.gameState.ReplaceLifetimeMultiplier(newMultiplier);
                }

                return;
            }
        }
    }
}
