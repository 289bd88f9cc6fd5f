/*
 * At each cleanup pass, destroys every game-state entity flagged RemovePieceBoostNoAdAvailable, so
 * that flag lasts at most until the next cleanup.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyRemovePieceBoostNoAdAvailableGameStateSystem : ICleanupSystem {

    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();

    public DestroyRemovePieceBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.RemovePieceBoostNoAdAvailable);
    }

    public void Cleanup() {
        // Copying into the reused buffer keeps the loop stable while Destroy removes entities from
        // the group.
        foreach (var e in _group.GetEntities(_buffer)){
            e.Destroy();
        }
    }
}
