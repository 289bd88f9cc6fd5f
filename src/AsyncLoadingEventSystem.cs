using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every AsyncLoading listener, wherever it is registered, when AsyncLoading is added or replaced.
/// </summary>
public sealed class AsyncLoadingEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IAsyncLoadingListener> _listenerBuffer;

    public AsyncLoadingEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AsyncLoadingListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAsyncLoadingListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AsyncLoading.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.isAsyncLoading;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.asyncLoadingListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAsyncLoading(e);
                }
            }
        }
    }
}
