/*
 * Destroys, in the cleanup phase, every game state entity carrying the
 * PieceScoreBoostNoAdAvailable flag, so such an entity lasts at most until the next cleanup.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Destroys every entity flagged PieceScoreBoostNoAdAvailable after each frame.
/// </summary>
public sealed class DestroyPieceScoreBoostNoAdAvailableGameStateSystem : ICleanupSystem {

    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();

    public DestroyPieceScoreBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostNoAdAvailable);
    }

    public void Cleanup() {
        // Destroying removes entities from the group, hence the buffered copy.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
