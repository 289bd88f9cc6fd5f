using System.Collections.Generic;
using Entitas;

public sealed class ScoreMultiplierBoostInfoSeenEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IScoreMultiplierBoostInfoSeenListener> _listenerBuffer;

    public ScoreMultiplierBoostInfoSeenEventSystem(Contexts contexts) : base(contexts.gameState) {
        // The group tracks entities carrying the listener component as that changes, so listener
        // entities created later are included.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostInfoSeenListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IScoreMultiplierBoostInfoSeenListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.ScoreMultiplierBoostInfoSeen.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Skips entities whose flag was cleared between collection and Execute.
        return entity.isScoreMultiplierBoostInfoSeen;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Works on a copy so a listener that unregisters itself during its callback
                // doesn't break enumeration.
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierBoostInfoSeenListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplierBoostInfoSeen(e);
                }
            }
        }
    }
}
