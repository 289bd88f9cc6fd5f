/*
 * Clears the MovedBecauseOfMerge flag from each game entity carrying it during cleanup, the same
 * way merged flags are cleared.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RemoveMovedBecauseOfMergeGameSystem : ICleanupSystem
{
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity>   _buffer = new List<GameEntity>();

    public RemoveMovedBecauseOfMergeGameSystem(Contexts contexts)
    {
        _group = contexts.game.GetGroup(GameMatcher.MovedBecauseOfMerge);
    }

    public void Cleanup()
    {
        // The buffer snapshot keeps iteration valid while entities leave the group as their flag
        // is cleared.
        foreach (GameEntity e in _group.GetEntities(_buffer))
        {
            e.isMovedBecauseOfMerge = false;
        }
    }
}
