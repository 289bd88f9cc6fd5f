using System.Collections.Generic;
using Entitas;

/// <summary>
/// Destroys every game state entity flagged Destroyed after each frame.
/// </summary>
public sealed class DestroyDestroyedGameStateSystem : ICleanupSystem {

    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();

    public DestroyDestroyedGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.Destroyed);
    }

    public void Cleanup() {
        // Copy into the reused buffer first, because Destroy removes e from _group during the
        // loop.
        foreach (var e in _group.GetEntities(_buffer)){
            e.Destroy();
        }
    }
}
