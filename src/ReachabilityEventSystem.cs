/*
 * Broadcasts the Reachability value in the app context. When an app entity gains the component,
 * every listener on every entity in the ReachabilityListener group is called with the entity and
 * its value. Listener entities are kept in a group created at construction, and a fresh snapshot
 * of it is taken for each event.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ReachabilityEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IReachabilityListener> _listenerBuffer;

    public ReachabilityEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.ReachabilityListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IReachabilityListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Reachability.Added());
    }

    protected override bool Filter(AppEntity entity) {
        // Entities without the component by Execute time are left out.
        return entity.hasReachability;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.reachability;
            // The group is read into _entityBuffer so that listeners can add or remove listener
            // entities while being notified.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listener list is copied first, so callbacks may change it without affecting
                // this loop.
                _listenerBuffer.AddRange(listenerEntity.reachabilityListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnReachability(e, component.value);
                }
            }
        }
    }
}
