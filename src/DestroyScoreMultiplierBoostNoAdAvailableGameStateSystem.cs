/*
 * Clears every game state entity flagged ScoreMultiplierBoostNoAdAvailable during cleanup,
 * destroying the whole entity rather than only the flag, so its other components go with it.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Destroys every entity flagged ScoreMultiplierBoostNoAdAvailable after each frame.
/// </summary>
public sealed class DestroyScoreMultiplierBoostNoAdAvailableGameStateSystem : ICleanupSystem {

    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();

    public DestroyScoreMultiplierBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostNoAdAvailable);
    }

    public void Cleanup() {
        // The loop walks a buffered copy because each Destroy shrinks the group.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
