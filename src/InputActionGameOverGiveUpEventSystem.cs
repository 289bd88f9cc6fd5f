/// <summary>
/// Delivers the GameOverGiveUp flag, when it is set on an input-action entity, to every registered
/// listener. Entitas collects each entity that gains the flag. Filter drops any entity whose flag
/// was cleared before this system ran. Execute then calls OnGameOverGiveUp on each listener held by
/// each entity in the listener group.
/// </summary>
public sealed class InputActionGameOverGiveUpEventSystem : Entitas.ReactiveSystem<InputActionEntity> {

    readonly Entitas.IGroup<InputActionEntity> _listeners;
    readonly System.Collections.Generic.List<InputActionEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IInputActionGameOverGiveUpListener> _listenerBuffer;

    public InputActionGameOverGiveUpEventSystem(Contexts contexts) : base(contexts.inputAction) {
        // Any entity in the inputAction context that holds a listener list receives every
        // GameOverGiveUp event, not only events from its own entity.
        _listeners = contexts.inputAction.GetGroup(InputActionMatcher.InputActionGameOverGiveUpListener);
        _entityBuffer = new System.Collections.Generic.List<InputActionEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IInputActionGameOverGiveUpListener>();
    }

    protected override Entitas.ICollector<InputActionEntity> GetTrigger(Entitas.IContext<InputActionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(InputActionMatcher.GameOverGiveUp));
    }

    protected override bool Filter(InputActionEntity entity) {
        // Rechecks the flag at execution time, because it can be cleared between being set and
        // this system running.
        return entity.isGameOverGiveUp;
    }

    protected override void Execute(System.Collections.Generic.List<InputActionEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the reused _entityBuffer on each outer pass, which avoids
            // allocating a new array per event.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied first, so a callback that changes this listener list does
                // not alter the list being iterated.
                _listenerBuffer.AddRange(listenerEntity.inputActionGameOverGiveUpListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnGameOverGiveUp(e);
                }
            }
        }
    }
}
