/*
 * Passes the PieceScoreBoosts value to every listener in the gameState context whenever an entity
 * gains the component. Collected entities are checked by Filter, and the component is read once
 * per entity. Then each listener entity in the PieceScoreBoostsListener group has its listeners
 * called with the entity and the value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostsEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPieceScoreBoostsListener> _listenerBuffer;

    public PieceScoreBoostsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreBoosts.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // An entity whose component was removed before Execute is skipped, so the read of
        // e.pieceScoreBoosts below is never made on a missing component.
        return entity.hasPieceScoreBoosts;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.pieceScoreBoosts;
            // Each event takes a fresh snapshot of the listener group in _entityBuffer.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying the listener list lets callbacks register or unregister listeners safely
                // mid-loop.
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoosts(e, component.value);
                }
            }
        }
    }
}
