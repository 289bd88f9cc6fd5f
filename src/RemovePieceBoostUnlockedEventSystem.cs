/// <summary>
/// Signals listeners when a game-state entity gains the RemovePieceBoostUnlocked flag. The
/// collector records each entity as it is flagged. Filter drops those unflagged by execution time.
/// Execute calls OnRemovePieceBoostUnlocked on each listener of each entity in the listener group.
/// Any listener entity hears events from all flagged entities.
/// </summary>
public sealed class RemovePieceBoostUnlockedEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRemovePieceBoostUnlockedListener> _listenerBuffer;

    public RemovePieceBoostUnlockedEventSystem(Contexts contexts) : base(contexts.gameState) {
        // The group is cached at construction and reflects later listener additions and removals
        // automatically.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RemovePieceBoostUnlockedListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRemovePieceBoostUnlockedListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.RemovePieceBoostUnlocked));
    }

    protected override bool Filter(GameStateEntity entity) {
        // Rechecked because the flag may be removed after triggering; such entities are skipped.
        return entity.isRemovePieceBoostUnlocked;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The listener group is snapshotted into the reused buffer for each triggering entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The buffer copy keeps iteration stable if OnRemovePieceBoostUnlocked changes
                // this listener list.
                _listenerBuffer.AddRange(listenerEntity.removePieceBoostUnlockedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRemovePieceBoostUnlocked(e);
                }
            }
        }
    }
}
