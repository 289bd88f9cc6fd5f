using System.Collections.Generic;
using Entitas;

public sealed class RotationEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IRotationListener> _listenerBuffer;

    public RotationEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IRotationListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Rotation.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities without their own listener component get no calls, and neither do entities that
        // lost Rotation after collection.
        return entity.hasRotation && entity.hasRotationListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.rotation;
            _listenerBuffer.Clear();
            // Works on a copy so callbacks can change the listener collection.
            _listenerBuffer.AddRange(e.rotationListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRotation(e, component.value);
            }
        }
    }
}
