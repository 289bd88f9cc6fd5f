using System.Collections.Generic;
using Entitas;

public sealed class RoundStartedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IRoundStartedListener> _listenerBuffer;

    public RoundStartedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RoundStartedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IRoundStartedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.RoundStarted.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // The collector can hold entities whose flag was removed again before Execute, and those
        // are skipped.
        return entity.isRoundStarted;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The group is re-read for each flagged entity, so listener entities added by an
            // earlier callback reach later ones.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.roundStartedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRoundStarted(e);
                }
            }
        }
    }
}
