/*
 * Collects game entities that gain Health, then calls OnHealth with the current value on each
 * listener in that entity's own HealthListener list.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells only the listeners on the entity that holds Health.
/// </summary>
public sealed class HealthEventSystem : ReactiveSystem<GameEntity> {

    /// <summary>
    /// Listeners are copied here before the calls, so a callback may add or remove listeners
    /// without breaking the loop.
    /// </summary>
    readonly List<IHealthListener> _listenerBuffer;

    public HealthEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IHealthListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Health.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Skips entities that lost Health or listeners before Execute.
        return entity.hasHealth && entity.hasHealthListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.health;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.healthListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHealth(e, component.value);
            }
        }
    }
}
