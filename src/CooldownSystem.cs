/*
 * On every tick this lowers each cooldown by one and keeps its start value and flag.
 * Auto-destroying cooldowns are flagged destroyed once they reach zero or below.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CooldownSystem : ReactiveSystem<GameStateEntity>
{
    readonly IGroup<GameStateEntity> _cooldowns;

    public CooldownSystem (Contexts contexts) : base(contexts.gameState)
    {
        _cooldowns = contexts.gameState.GetGroup(GameStateMatcher.Cooldown);
    }

    protected override ICollector<GameStateEntity> GetTrigger (IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.Tick);
    }

    protected override bool Filter (GameStateEntity entity)
    {
        return entity.hasTick;
    }

    protected override void Execute (List<GameStateEntity> entities)
    {
        foreach (var e in _cooldowns)
        {
            var cooldown = e.cooldown;
            var newValue = cooldown.value - 1;

            // The replace happens before the destroy flag, so listeners also get the final zero.
            // Example: a cooldown of 3 becomes 2, 1, then 0 and is flagged on the third tick.
            e.ReplaceCooldown(newValue, cooldown.startValue, cooldown.autoDestroy);

            // Without autoDestroy, the value keeps falling below zero.
            if (cooldown.autoDestroy && newValue <= 0)
            {
                e.isDestroyed = true;
            }
        }
    }
}
