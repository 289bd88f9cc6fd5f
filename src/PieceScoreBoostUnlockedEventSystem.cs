/*
 * Broadcasts the PieceScoreBoostUnlocked flag. A gameState entity gaining the flag is collected,
 * then checked again by Filter. Execute then hands that entity to each listener on each entity in
 * the PieceScoreBoostUnlockedListener group. The group and both buffers are created once and
 * reused on every run, so no per-event lists are allocated.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostUnlockedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPieceScoreBoostUnlockedListener> _listenerBuffer;

    public PieceScoreBoostUnlockedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostUnlockedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostUnlockedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreBoostUnlocked.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities that lost the flag after being collected get no notification.
        return entity.isPieceScoreBoostUnlocked;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Walking a buffered copy of the group keeps the loop valid if callbacks add or remove
            // listener entities.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied before the calls, so a callback may edit this list.
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostUnlockedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoostUnlocked(e);
                }
            }
        }
    }
}
