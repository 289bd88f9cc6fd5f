/*
 * Sends an entity's new PositionX value to the listeners stored on that same entity. Only entities
 * that have both the position and a listener list pass Filter. Each of them has its own listeners
 * called with the value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PositionXEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IPositionXListener> _listenerBuffer;

    public PositionXEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPositionXListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PositionX.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // An entity with no listener list, or that lost PositionX after collection, is skipped.
        return entity.hasPositionX && entity.hasPositionXListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.positionX;
            _listenerBuffer.Clear();
            // The buffer copy keeps iteration stable if a listener edits the list during
            // OnPositionX.
            _listenerBuffer.AddRange(e.positionXListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPositionX(e, component.value);
            }
        }
    }
}
