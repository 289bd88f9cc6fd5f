/*
 * Notifies game state listeners whenever the BlockPieceScoreBoost flag appears on a game state
 * entity. The collector records entities as the flag is added, and Filter keeps only those still
 * flagged when Execute runs. Every listener on every entity in the listener group is then called
 * with the flagged entity. A collector records each entity once per run, however often it changed.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every BlockPieceScoreBoost listener, wherever it is registered, when BlockPieceScoreBoost is added or replaced.
/// </summary>
public sealed class BlockPieceScoreBoostEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IBlockPieceScoreBoostListener> _listenerBuffer;

    public BlockPieceScoreBoostEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.BlockPieceScoreBoostListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IBlockPieceScoreBoostListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.BlockPieceScoreBoost.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isBlockPieceScoreBoost;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the reused buffer, so the listener group is snapshotted again
            // for each flagged entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.blockPieceScoreBoostListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBlockPieceScoreBoost(e);
                }
            }
        }
    }
}
