/*
 * Broadcasts the appearance of the BlockRemovePieceBoost flag on game state entities to all
 * objects registered as its listeners, on whichever entity they live. An entity gathered by the
 * Added collector passes Filter only if it still carries the flag, so an entity flagged and
 * cleared before Execute triggers no call.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every BlockRemovePieceBoost listener, wherever it is registered, when BlockRemovePieceBoost is added or replaced.
/// </summary>
public sealed class BlockRemovePieceBoostEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IBlockRemovePieceBoostListener> _listenerBuffer;

    public BlockRemovePieceBoostEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.BlockRemovePieceBoostListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IBlockRemovePieceBoostListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.BlockRemovePieceBoost.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isBlockRemovePieceBoost;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Copying into _listenerBuffer first lets a callback add or remove listeners
                // without breaking the enumeration below.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.blockRemovePieceBoostListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBlockRemovePieceBoost(e);
                }
            }
        }
    }
}
