/*
 * When app entities gain Initialized, it calls OnInitialized on every listener held by any entity
 * with InitializedListener, not only on the flagged entity, and passes each listener the flagged
 * entity.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every Initialized listener, wherever it is registered, when Initialized is added or replaced.
/// </summary>
public sealed class InitializedEventSystem : ReactiveSystem<AppEntity> {

    /// <summary>
    /// All app entities with InitializedListener; the group stays current as listeners register.
    /// </summary>
    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IInitializedListener> _listenerBuffer;

    public InitializedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.InitializedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IInitializedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Initialized.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.isInitialized;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // The listener entities are read into the reused buffer again for each flagged entity,
            // so with two flagged entities every listener is called twice.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.initializedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnInitialized(e);
                }
            }
        }
    }
}
