/*
 * Notifies every registered listener when a gameState entity gains the
 * PieceScoreBoostNoAdAvailable flag. Listener entities are found through a group that is kept for
 * the system's lifetime. For each flagged entity, every listener entity's list is copied and
 * called in turn. Two flagged entities and three listener entities with two listeners each give 2
 * × 3 × 2 = 12 calls.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostNoAdAvailableEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPieceScoreBoostNoAdAvailableListener> _listenerBuffer;

    public PieceScoreBoostNoAdAvailableEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostNoAdAvailableListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostNoAdAvailableListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreBoostNoAdAvailable.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Rechecks the flag at Execute time, because it may already be gone.
        return entity.isPieceScoreBoostNoAdAvailable;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The group is read into _entityBuffer again for each flagged entity, so listener
            // entities added by earlier callbacks are included in later passes.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy protects the loop below from listeners that register or unregister
                // inside OnPieceScoreBoostNoAdAvailable.
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostNoAdAvailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoostNoAdAvailable(e);
                }
            }
        }
    }
}
