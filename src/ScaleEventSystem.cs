using System.Collections.Generic;
using Entitas;

public sealed class ScaleEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IScaleListener> _listenerBuffer;

    public ScaleEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IScaleListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Scale.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Both components are required because listeners are per entity, and an entity that lost
        // Scale after collection is skipped.
        return entity.hasScale && entity.hasScaleListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once, so every listener of this entity receives the value from the same
            // component.
            var component = e.scale;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.scaleListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnScale(e, component.value);
            }
        }
    }
}
