/*
 * Forwards the BlockWildcardBoost flag on game-state entities to registered listener objects. The
 * collector gathers entities that gained the flag, and Filter drops any that lost it before
 * Execute runs. Execute then calls every listener stored on every entity in the listener group,
 * once per gathered entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class BlockWildcardBoostEventSystem : ReactiveSystem<GameStateEntity>
{
    /// <summary>
    /// Entities carrying a BlockWildcardBoostListener component; their listener lists are the
    /// callback targets.
    /// </summary>
    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity>   _entityBuffer;
    readonly List<IBlockWildcardBoostListener> _listenerBuffer;

    public BlockWildcardBoostEventSystem(Contexts contexts) : base(contexts.gameState)
    {
        _listeners      = contexts.gameState.GetGroup(GameStateMatcher.BlockWildcardBoostListener);
        _entityBuffer   = new List<GameStateEntity>();
        _listenerBuffer = new List<IBlockWildcardBoostListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.BlockWildcardBoost.Added());
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.isBlockWildcardBoost;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        foreach (var e in entities)
        {
            // Calls multiply: two flagged entities and three listener entities holding two
            // listeners each give 2 × 3 × 2 = 12 calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Iterating a copy lets a listener add or remove listeners during its callback
                // without changing the list being enumerated.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.blockWildcardBoostListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnBlockWildcardBoost(e);
                }
            }
        }
    }
}
