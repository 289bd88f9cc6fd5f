/// <summary>
/// Forwards safe-area changes on game-state entities to registered listeners. The collector gathers
/// entities when a SafeArea component is added; in Entitas a replace also fires Added, so new
/// values are picked up. Filter skips entities that have lost the component before Execute. Execute
/// reads the component once per entity, then passes its top, bottom, left and right values to every
/// listener on every listener entity. Listeners are copied into a reused buffer before each
/// callback round.
/// </summary>
public sealed class SafeAreaEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ISafeAreaListener> _listenerBuffer;

    public SafeAreaEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.SafeAreaListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ISafeAreaListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.SafeArea));
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasSafeArea;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.safeArea;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.safeAreaListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnSafeArea(e, component.top, component.bottom, component.left, component.right);
                }
            }
        }
    }
}
