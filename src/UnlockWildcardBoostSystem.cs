/*
 * Unlocks the wildcard boost once the total count of XP events reaches the configured threshold.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockWildcardBoostSystem : ReactiveSystem<GameStateEntity>
{
    readonly Contexts _contexts;

    static ConfigService configService { get { return AppServices.configService; } }

    public UnlockWildcardBoostSystem (Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger (IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents);
    }

    protected override bool Filter (GameStateEntity entity)
    {
        return entity.hasTotalXpEvents;
    }

    protected override void Execute (List<GameStateEntity> entities)
    {
        var totalXpEvents = entities.SingleEntity().totalXpEvents.value;

        // Example: with a threshold of 10, a total of 9 changes nothing and 10 sets the flag.
        // Nothing here clears it.
        if (totalXpEvents >= configService.gameConfig.unlockWildcardBoostAt && !_contexts.gameState.isWildcardBoostUnlocked)
        {
            _contexts.gameState.isWildcardBoostUnlocked = true;
        }
    }
}
