/*
 * Forwards removal of the AsyncLoading flag on app entities to every registered removal listener.
 * The collector gathers entities that lost the flag, and Filter drops any that regained it before
 * Execute. Each listener of each listener-holding entity is then called once per gathered entity.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every AsyncLoadingRemoved listener, wherever it is registered, when AsyncLoading is removed.
/// </summary>
public sealed class AsyncLoadingRemovedEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IAsyncLoadingRemovedListener> _listenerBuffer;

    public AsyncLoadingRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AsyncLoadingRemovedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAsyncLoadingRemovedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AsyncLoading.Removed());
    }

    protected override bool Filter(AppEntity entity) {
        return !entity.isAsyncLoading;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The listener list is copied before the calls so a listener that registers or
                // unregisters itself during its callback does not change the list being
                // enumerated.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.asyncLoadingRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAsyncLoadingRemoved(e);
                }
            }
        }
    }
}
