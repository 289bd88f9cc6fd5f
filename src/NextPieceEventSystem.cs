/// <summary>
/// Notifies listeners when a game entity becomes flagged as NextPiece. The collector picks up
/// entities when the flag is set. Filter keeps only entities still flagged when the system runs.
/// Execute hands each such entity to every listener on every entity in the NextPiece listener
/// group.
/// </summary>
public sealed class NextPieceEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<INextPieceListener> _listenerBuffer;

    public NextPieceEventSystem(Contexts contexts) : base(contexts.game) {
        // Membership is by the NextPieceListener component, across the whole game context.
        _listeners = contexts.game.GetGroup(GameMatcher.NextPieceListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<INextPieceListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.NextPiece));
    }

    protected override bool Filter(GameEntity entity) {
        // A flag cleared before execution means the entity is skipped.
        return entity.isNextPiece;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // Both buffers are reused across iterations, so no per-event lists are allocated.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying first keeps iteration valid if a listener alters the listener list
                // during OnNextPiece.
                _listenerBuffer.AddRange(listenerEntity.nextPieceListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnNextPiece(e);
                }
            }
        }
    }
}
