using System.Collections.Generic;
using Entitas;

/// <summary>
/// Removes Destroyed from every game entity after each frame.
/// </summary>
public sealed class RemoveDestroyedGameSystem : ICleanupSystem
{
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity>   _buffer = new List<GameEntity>();

    public RemoveDestroyedGameSystem(Contexts contexts)
    {
        _group = contexts.game.GetGroup(GameMatcher.Destroyed);
    }

    public void Cleanup()
    {
        foreach (GameEntity e in _group.GetEntities(_buffer))
        {
            e.isDestroyed = false;
        }
    }
}
