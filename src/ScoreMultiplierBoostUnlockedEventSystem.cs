using System.Collections.Generic;
using Entitas;

public sealed class ScoreMultiplierBoostUnlockedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IScoreMultiplierBoostUnlockedListener> _listenerBuffer;

    public ScoreMultiplierBoostUnlockedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostUnlockedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IScoreMultiplierBoostUnlockedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.ScoreMultiplierBoostUnlocked.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Collected entities that no longer carry the flag are skipped.
        return entity.isScoreMultiplierBoostUnlocked;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Cleared and refilled for each listener entity; the copy keeps the loop intact if
                // callbacks edit the collection.
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierBoostUnlockedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplierBoostUnlocked(e);
                }
            }
        }
    }
}
