/// <summary>
/// Notifies listeners when the RequestSelectPiece flag is cleared on a game-state entity. The
/// collector gathers entities as the flag is removed, and Filter drops any whose flag is set again
/// before Execute runs. For each collected entity, Execute visits every entity in the listener
/// group and calls each registered listener with that entity. The listener list is copied into a
/// reused buffer first, so a callback that changes the component's list does not disturb the loop.
/// </summary>
public sealed class RequestSelectPieceRemovedEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRequestSelectPieceRemovedListener> _listenerBuffer;

    public RequestSelectPieceRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RequestSelectPieceRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRequestSelectPieceRemovedListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(GameStateMatcher.RequestSelectPiece));
    }

    protected override bool Filter(GameStateEntity entity) {
        return !entity.isRequestSelectPiece;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.requestSelectPieceRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRequestSelectPieceRemoved(e);
                }
            }
        }
    }
}
