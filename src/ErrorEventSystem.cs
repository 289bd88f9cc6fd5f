/*
 * Passes every error value set on an app entity to all error listener objects, wherever they are
 * registered. The collector reacts to both adding and replacing Error, and Filter drops entities
 * whose Error was removed before Execute. Each gathered entity's error value is read once and
 * handed to every listener.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every Error listener, wherever it is registered, when Error is added or replaced.
/// </summary>
public sealed class ErrorEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IErrorListener> _listenerBuffer;

    public ErrorEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.ErrorListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IErrorListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Error.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasError;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.error;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy keeps the enumeration valid if a callback changes the list.
                _listenerBuffer.AddRange(listenerEntity.errorListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnError(e, component.value);
                }
            }
        }
    }
}
