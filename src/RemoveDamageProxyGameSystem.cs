/*
 * A cleanup system that tracks game entities holding DamageProxy and strips the component from
 * each of them whenever Cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Removes DamageProxy from every game entity after each frame.
/// </summary>
public sealed class RemoveDamageProxyGameSystem : ICleanupSystem
{
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity>   _buffer = new List<GameEntity>();

    public RemoveDamageProxyGameSystem(Contexts contexts)
    {
        _group = contexts.game.GetGroup(GameMatcher.DamageProxy);
    }

    public void Cleanup()
    {
        // Iterates a snapshot copied into the reused buffer, since each removal takes the entity
        // out of the group being walked.
        foreach (GameEntity e in _group.GetEntities(_buffer))
        {
            e.RemoveDamageProxy();
        }
    }
}
