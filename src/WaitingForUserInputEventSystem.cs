/// <summary>
/// Tells listeners when a game-state entity starts waiting for user input. The collector gathers
/// entities when the WaitingForUserInput flag is added, and Filter keeps only those still flagged
/// at execute time, so a flag set and cleared in the same frame produces no call. For each
/// remaining entity, every listener on every listener-group entity is called with it, in turn.
/// Listeners are copied into a reused buffer first, so callbacks may add or remove listeners
/// safely.
/// </summary>
public sealed class WaitingForUserInputEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IWaitingForUserInputListener> _listenerBuffer;

    public WaitingForUserInputEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.WaitingForUserInputListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IWaitingForUserInputListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.WaitingForUserInput));
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isWaitingForUserInput;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.waitingForUserInputListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnWaitingForUserInput(e);
                }
            }
        }
    }
}
