/// <summary>
/// Announces when a game-state entity is flagged RemovePieceBoostInfoSeen. Entitas gathers entities
/// when the flag is set. Filter skips any whose flag was cleared before execution. Execute then
/// calls OnRemovePieceBoostInfoSeen on each listener of each entity in the matching listener group.
/// Every registered listener hears every flagged entity.
/// </summary>
public sealed class RemovePieceBoostInfoSeenEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRemovePieceBoostInfoSeenListener> _listenerBuffer;

    public RemovePieceBoostInfoSeenEventSystem(Contexts contexts) : base(contexts.gameState) {
        // The group tracks entities holding a RemovePieceBoostInfoSeen listener list and updates
        // as they are added or removed.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RemovePieceBoostInfoSeenListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRemovePieceBoostInfoSeenListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.RemovePieceBoostInfoSeen));
    }

    protected override bool Filter(GameStateEntity entity) {
        // The flag is checked again at run time; an unflagged entity raises no callback.
        return entity.isRemovePieceBoostInfoSeen;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Refills the shared entity buffer from the group for each triggering entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The snapshot avoids modifying the iterated list when a listener unregisters
                // inside its callback.
                _listenerBuffer.AddRange(listenerEntity.removePieceBoostInfoSeenListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRemovePieceBoostInfoSeen(e);
                }
            }
        }
    }
}
