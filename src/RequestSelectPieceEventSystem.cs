/// <summary>
/// Notifies listeners whenever a game-state entity is flagged RequestSelectPiece. Entitas collects
/// entities when the flag is set. Filter removes any that lost the flag before execution. Execute
/// passes each remaining entity to every listener on every entity in the RequestSelectPiece
/// listener group, regardless of which entity carries the listeners.
/// </summary>
public sealed class RequestSelectPieceEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRequestSelectPieceListener> _listenerBuffer;

    public RequestSelectPieceEventSystem(Contexts contexts) : base(contexts.gameState) {
        // Any gameState entity with a RequestSelectPiece listener list joins this group and
        // receives all events.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RequestSelectPieceListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRequestSelectPieceListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.RequestSelectPiece));
    }

    protected override bool Filter(GameStateEntity entity) {
        // Only entities still flagged at execution are delivered; cleared ones produce no
        // callback.
        return entity.isRequestSelectPiece;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The reused entity buffer is refilled from the group for every triggering entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying before calling lets listeners change their registration during
                // OnRequestSelectPiece without breaking the loop.
                _listenerBuffer.AddRange(listenerEntity.requestSelectPieceListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRequestSelectPiece(e);
                }
            }
        }
    }
}
