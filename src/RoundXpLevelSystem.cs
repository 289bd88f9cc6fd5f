using System.Collections.Generic;
using Entitas;

/// <summary>
/// Collects the game-state entity whenever its score is added or replaced; Filter drops it if the
/// score is gone.
/// </summary>
public sealed class RoundXpLevelSystem : ReactiveSystem<GameStateEntity>
{
    readonly Contexts _contexts;

    public RoundXpLevelSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    private static ConfigService configService => AppServices.configService;

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.Score);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasScore;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // Each score gain during a round is worth xp events; the fewer ticks are left of the forced
        // level-up interval, the bigger the step.
        if (_contexts.gameState.isRoundStarted)
        {
            var totalXpEvents = _contexts.gameState.totalXpEvents.value;
            var step = XpLevelHelper.instance.GetTimeBasedXpStep(_contexts.gameState.levelUpTimeInterval.value, totalXpEvents);
            _contexts.gameState.ReplaceTotalXpEvents(totalXpEvents + step);
        }
    }
}
