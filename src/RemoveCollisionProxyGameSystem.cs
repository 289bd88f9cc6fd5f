/*
 * Cleanup takes every entity in the CollisionProxy group and removes that component from each one.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Removes CollisionProxy from every game entity after each frame.
/// </summary>
public sealed class RemoveCollisionProxyGameSystem : ICleanupSystem
{
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity>   _buffer = new List<GameEntity>();

    public RemoveCollisionProxyGameSystem(Contexts contexts)
    {
        _group = contexts.game.GetGroup(GameMatcher.CollisionProxy);
    }

    public void Cleanup()
    {
        // The entities are copied into a reused buffer first, since each removal drops the entity
        // from the live group.
        foreach (GameEntity e in _group.GetEntities(_buffer))
        {
            e.RemoveCollisionProxy();
        }
    }
}
