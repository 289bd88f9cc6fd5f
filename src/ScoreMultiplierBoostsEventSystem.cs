using System.Collections.Generic;
using Entitas;

public sealed class ScoreMultiplierBoostsEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IScoreMultiplierBoostsListener> _listenerBuffer;

    public ScoreMultiplierBoostsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IScoreMultiplierBoostsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.ScoreMultiplierBoosts.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities that lost the component after collection are skipped, so reading it below is
        // valid.
        return entity.hasScoreMultiplierBoosts;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity so that each listener sees the value from the same component.
            var component = e.scoreMultiplierBoosts;
            // GetEntities refills the shared buffer with the group's current members.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierBoostsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplierBoosts(e, component.value);
                }
            }
        }
    }
}
