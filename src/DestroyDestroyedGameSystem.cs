using System.Collections.Generic;
using Entitas;

/// <summary>
/// Destroys every game entity flagged Destroyed after each frame.
/// </summary>
public sealed class DestroyDestroyedGameSystem : ICleanupSystem {

    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyDestroyedGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.Destroyed);
    }

    public void Cleanup() {
        // Copy into the reused buffer first, because Destroy removes e from _group during the
        // loop.
        foreach (var e in _group.GetEntities(_buffer)){
            e.Destroy();
        }
    }
}
