using System.Collections.Generic;
using Entitas;

public sealed class ScoreMultiplierBoostNoAdAvailableEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IScoreMultiplierBoostNoAdAvailableListener> _listenerBuffer;

    public ScoreMultiplierBoostNoAdAvailableEventSystem(Contexts contexts) : base(contexts.gameState) {
        // A live group of listener holders, read into _entityBuffer each time it is used.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostNoAdAvailableListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IScoreMultiplierBoostNoAdAvailableListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.ScoreMultiplierBoostNoAdAvailable.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Guards against entities whose flag was removed after the collector picked them up.
        return entity.isScoreMultiplierBoostNoAdAvailable;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are iterated from a copy, which leaves callbacks free to change the
                // original collection.
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierBoostNoAdAvailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplierBoostNoAdAvailable(e);
                }
            }
        }
    }
}
