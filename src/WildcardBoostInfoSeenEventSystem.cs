/// <summary>
/// Broadcasts to listeners that the wildcard boost info was marked as seen on a game-state entity.
/// The collector gathers entities when the WildcardBoostInfoSeen flag is added. Filter keeps only
/// entities that still carry the flag when Execute runs. Each kept entity is passed to every
/// listener registered on each entity in the listener group. The listener list is copied into a
/// shared buffer before the calls, so a listener that changes that list does not break the loop.
/// </summary>
public sealed class WildcardBoostInfoSeenEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IWildcardBoostInfoSeenListener> _listenerBuffer;

    public WildcardBoostInfoSeenEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.WildcardBoostInfoSeenListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IWildcardBoostInfoSeenListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.WildcardBoostInfoSeen));
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isWildcardBoostInfoSeen;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.wildcardBoostInfoSeenListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnWildcardBoostInfoSeen(e);
                }
            }
        }
    }
}
