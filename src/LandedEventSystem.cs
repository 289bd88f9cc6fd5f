/*
 * Tells the listeners stored on an entity when that same entity gains the Landed flag. The
 * collector gathers entities whose flag was added, Filter keeps those that still have the flag and
 * a listener list, and Execute calls each entity's own listeners.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LandedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ILandedListener> _listenerBuffer;

    public LandedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ILandedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Landed.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isLanded && entity.hasLandedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Listeners are called from a copy of the list, so one that adds or removes listeners
            // during its callback does not change the list being walked.
            _listenerBuffer.AddRange(e.landedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLanded(e);
            }
        }
    }
}
