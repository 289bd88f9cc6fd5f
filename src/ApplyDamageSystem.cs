/*
 * Reacts to entities that gain or replace a damage proxy. For each, it finds the target through
 * the id index and lowers the target's health by the proxy's damage. The health change then
 * reaches HealthSystem's collector.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ApplyDamageSystem : ReactiveSystem<GameEntity>
{
    readonly Contexts _contexts;

    public ApplyDamageSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.DamageProxy);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasDamageProxy;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            var damageProxy = e.damageProxy;
            var target = _contexts.game.GetEntityWithId(damageProxy.target);
            target.ReplaceHealth(target.health.value - damageProxy.damage);
        }
    }
}
