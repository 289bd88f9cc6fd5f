using System.Collections.Generic;
using Entitas;

/// <summary>
/// Collects the game-state entity whenever its score is added or replaced; Filter drops it if the
/// score is gone.
/// </summary>
public sealed class RoundXpLevelSystem : ReactiveSystem<GameStateEntity>
{
    public RoundXpLevelSystem(Contexts contexts) : base(contexts.gameState)
    {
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
    }
}
