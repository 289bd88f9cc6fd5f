using System.Collections.Generic;
using Entitas;

public sealed class ScoreEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IScoreListener> _listenerBuffer;

    public ScoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IScoreListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Score.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities that lost Score after being collected are skipped, so e.score below is present.
        return entity.hasScore;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Taken before the listener loops so that all listener entities get the value from the
            // same component.
            var component = e.score;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy keeps the loop intact if a callback adds or removes listeners.
                _listenerBuffer.AddRange(listenerEntity.scoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScore(e, component.value);
                }
            }
        }
    }
}
