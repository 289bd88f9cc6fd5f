using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every ApplicationPaused listener, wherever it is registered, when ApplicationPaused is added or replaced.
/// </summary>
public sealed class ApplicationPausedEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IApplicationPausedListener> _listenerBuffer;

    public ApplicationPausedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.ApplicationPausedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IApplicationPausedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.ApplicationPaused.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasApplicationPaused;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.applicationPaused;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.applicationPausedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnApplicationPaused(e, component.value);
                }
            }
        }
    }
}
