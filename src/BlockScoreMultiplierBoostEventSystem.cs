/*
 * Relays the BlockScoreMultiplierBoost flag being set on a game state entity to every registered
 * listener object. Execute runs only when Filter leaves at least one entity. For each such entity
 * it walks a fresh snapshot of the listener group and calls every listener in each listener list,
 * so two flagged entities and three listeners in total give six calls.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every BlockScoreMultiplierBoost listener, wherever it is registered, when BlockScoreMultiplierBoost is added or replaced.
/// </summary>
public sealed class BlockScoreMultiplierBoostEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IBlockScoreMultiplierBoostListener> _listenerBuffer;

    public BlockScoreMultiplierBoostEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.BlockScoreMultiplierBoostListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IBlockScoreMultiplierBoostListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.BlockScoreMultiplierBoost.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isBlockScoreMultiplierBoost;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The group snapshot keeps enumeration valid if a callback adds or removes listener
            // entities.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.blockScoreMultiplierBoostListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBlockScoreMultiplierBoost(e);
                }
            }
        }
    }
}
