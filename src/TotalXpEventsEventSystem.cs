using System.Collections.Generic;
using Entitas;

public sealed class TotalXpEventsEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<ITotalXpEventsListener> _listenerBuffer;

    public TotalXpEventsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.TotalXpEventsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<ITotalXpEventsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Drops entities whose component was removed after they were collected.
        return entity.hasTotalXpEvents;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.totalXpEvents;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying first lets a listener change the collection during its callback without
                // breaking iteration.
                _listenerBuffer.AddRange(listenerEntity.totalXpEventsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnTotalXpEvents(e, component.value);
                }
            }
        }
    }
}
