/*
 * Clears the Merged flag from each game entity carrying it whenever cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RemoveMergedGameSystem : ICleanupSystem
{
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity>   _buffer = new List<GameEntity>();

    public RemoveMergedGameSystem(Contexts contexts)
    {
        _group = contexts.game.GetGroup(GameMatcher.Merged);
    }

    public void Cleanup()
    {
        // Iterates a copy in the reused buffer, since clearing the flag removes entities from the
        // group.
        foreach (GameEntity e in _group.GetEntities(_buffer))
        {
            e.isMerged = false;
        }
    }
}
