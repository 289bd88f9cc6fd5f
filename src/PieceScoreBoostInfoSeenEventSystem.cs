/*
 * Broadcasts the PieceScoreBoostInfoSeen flag to every interested listener in the gameState
 * context. When an entity gains the flag, every listener on every entity in the listener group is
 * called with that entity. The listeners live on other entities, so the group is fetched once in
 * the constructor and read fresh for each event.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostInfoSeenEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPieceScoreBoostInfoSeenListener> _listenerBuffer;

    public PieceScoreBoostInfoSeenEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostInfoSeenListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostInfoSeenListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreBoostInfoSeen.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // The flag can be removed between collection and Execute, and such entities are skipped.
        return entity.isPieceScoreBoostInfoSeen;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills _entityBuffer on each pass, so the loop walks a snapshot of the
            // group, not the live group.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying into _listenerBuffer lets a callback change this entity's listener list
                // without disturbing the loop.
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostInfoSeenListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoostInfoSeen(e);
                }
            }
        }
    }
}
