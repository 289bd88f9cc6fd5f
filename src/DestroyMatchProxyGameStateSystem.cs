using System.Collections.Generic;
using Entitas;

/// <summary>
/// Destroys every match proxy after each frame, once the board resolve has used it.
/// </summary>
public sealed class DestroyMatchProxyGameStateSystem : ICleanupSystem {

    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();

    public DestroyMatchProxyGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.MatchProxy);
    }

    public void Cleanup() {
        // Copy into the reused buffer first, because Destroy removes e from _group during the
        // loop.
        foreach (var e in _group.GetEntities(_buffer)){
            e.Destroy();
        }
    }
}
