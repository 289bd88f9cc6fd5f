/*
 * Delivers each new or replaced Cooldown value of a game state entity to the listeners stored on
 * that same entity. Filter drops entities that lack either the Cooldown or its listener component.
 * The value, start value and autoDestroy flag are read at Execute time, so several replacements
 * within one run yield a single call carrying the latest values.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells only the listeners on the entity that holds Cooldown.
/// </summary>
public sealed class CooldownEventSystem : ReactiveSystem<GameStateEntity> {

    readonly List<ICooldownListener> _listenerBuffer;

    public CooldownEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new List<ICooldownListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Cooldown.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasCooldown && entity.hasCooldownListener;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.cooldown;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cooldownListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCooldown(e, component.value, component.startValue, component.autoDestroy);
            }
        }
    }
}
