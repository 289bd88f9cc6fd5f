using System.Collections.Generic;
using Entitas;

public sealed class VelocityEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IVelocityListener> _listenerBuffer;

    public VelocityEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IVelocityListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Velocity.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasVelocity && entity.hasVelocityListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Captured once so that all of this entity's listeners receive the value from one
            // component.
            var component = e.velocity;
            _listenerBuffer.Clear();
            // The copy guards the loop against callbacks that change the listener collection.
            _listenerBuffer.AddRange(e.velocityListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnVelocity(e, component.value);
            }
        }
    }
}
