/*
 * Sends an entity's new PositionY value to the listeners stored on that same entity. Only entities
 * that have both the position and a listener list pass Filter. Each of them has its own listeners
 * called with the value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PositionYEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IPositionYListener> _listenerBuffer;

    public PositionYEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPositionYListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PositionY.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // An entity with no listener list, or that lost PositionY after collection, is skipped.
        return entity.hasPositionY && entity.hasPositionYListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.positionY;
            _listenerBuffer.Clear();
            // The buffer copy keeps iteration stable if a listener edits the list during
            // OnPositionY.
            _listenerBuffer.AddRange(e.positionYListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPositionY(e, component.value);
            }
        }
    }
}
