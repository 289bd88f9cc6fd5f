/// <summary>
/// Broadcasts the LifetimeMultiplier value of game-state entities to listeners. Entitas gathers
/// each game-state entity that gains the component. Filter discards entities that no longer have
/// it. Execute sends the entity and its value to every listener found on entities in the
/// LifetimeMultiplier listener group. Listeners receive events from any entity, not only from the
/// entity they are attached to.
/// </summary>
public sealed class LifetimeMultiplierEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ILifetimeMultiplierListener> _listenerBuffer;

    public LifetimeMultiplierEventSystem(Contexts contexts) : base(contexts.gameState) {
        // The listener group is built once here and stays live, so listener entities added later
        // are picked up on the next Execute.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.LifetimeMultiplierListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ILifetimeMultiplierListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.LifetimeMultiplier));
    }

    protected override bool Filter(GameStateEntity entity) {
        // A component removed after being added but before execution leaves hasLifetimeMultiplier
        // false, and that entity gets no callback.
        return entity.hasLifetimeMultiplier;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Read once per triggering entity; every listener in this pass receives the same
            // component value.
            var component = e.lifetimeMultiplier;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy shields the loop from listeners that change their own registration
                // while being notified.
                _listenerBuffer.AddRange(listenerEntity.lifetimeMultiplierListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnLifetimeMultiplier(e, component.value);
                }
            }
        }
    }
}
