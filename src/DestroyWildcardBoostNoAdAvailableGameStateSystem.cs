/*
 * At each cleanup, destroys every game-state entity carrying WildcardBoostNoAdAvailable, removing
 * the whole entity rather than only the flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyWildcardBoostNoAdAvailableGameStateSystem : ICleanupSystem {

    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();

    public DestroyWildcardBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.WildcardBoostNoAdAvailable);
    }

    public void Cleanup() {
        // The buffer copy keeps iteration stable while destroyed entities leave the group.
        foreach (var e in _group.GetEntities(_buffer)){
            e.Destroy();
        }
    }
}
