/// <summary>
/// Relays the RemovePieceBoostNoAdAvailable flag on game-state entities to registered listeners.
/// The collector captures entities as the flag is set. Filter discards entities whose flag has
/// gone. Execute notifies every listener on every entity of the RemovePieceBoostNoAdAvailable
/// listener group. For n flagged entities and m listeners in total, there are n times m
/// OnRemovePieceBoostNoAdAvailable calls per run.
/// </summary>
public sealed class RemovePieceBoostNoAdAvailableEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRemovePieceBoostNoAdAvailableListener> _listenerBuffer;

    public RemovePieceBoostNoAdAvailableEventSystem(Contexts contexts) : base(contexts.gameState) {
        // Listener entities are found by component across the gameState context, not tied to the
        // flagged entity.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RemovePieceBoostNoAdAvailableListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRemovePieceBoostNoAdAvailableListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.RemovePieceBoostNoAdAvailable));
    }

    protected override bool Filter(GameStateEntity entity) {
        // An entity whose flag was cleared before this system ran receives no notification.
        return entity.isRemovePieceBoostNoAdAvailable;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // GetEntities reuses _entityBuffer rather than allocating per event.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying first lets listeners add or remove themselves mid-notification without
                // invalidating this loop.
                _listenerBuffer.AddRange(listenerEntity.removePieceBoostNoAdAvailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRemovePieceBoostNoAdAvailable(e);
                }
            }
        }
    }
}
