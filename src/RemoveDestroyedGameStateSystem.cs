using System.Collections.Generic;
using Entitas;

/// <summary>
/// Removes Destroyed from every gameState entity after each frame.
/// </summary>
public sealed class RemoveDestroyedGameStateSystem : ICleanupSystem
{
    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity>   _buffer = new List<GameStateEntity>();

    public RemoveDestroyedGameStateSystem(Contexts contexts)
    {
        _group = contexts.gameState.GetGroup(GameStateMatcher.Destroyed);
    }

    public void Cleanup()
    {
        foreach (GameStateEntity e in _group.GetEntities(_buffer))
        {
            e.isDestroyed = false;
        }
    }
}
