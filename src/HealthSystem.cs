/*
 * Collects entities whose health was added or replaced. It sets the destroyed flag on each one
 * whose health is zero or below when the system runs. Filter rechecks the value because the
 * collector also gathers entities whose health went up.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HealthSystem : ReactiveSystem<GameEntity>
{
    public HealthSystem(Contexts contexts) : base(contexts.game)
    {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Health);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasHealth && entity.health.value <= 0;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            e.isDestroyed = true;
        }
    }
}
