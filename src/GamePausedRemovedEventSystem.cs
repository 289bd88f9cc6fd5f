/*
 * Reacts when GamePaused is removed from a GameState entity and calls OnGamePausedRemoved on each
 * listener held by any entity in the GamePausedRemovedListener group. Its buffers are reused
 * across runs, and each listener list is copied before invoking so that callbacks can change
 * registrations without breaking the loop.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every GamePausedRemoved listener, wherever it is registered, when GamePaused is removed.
/// </summary>
public sealed class GamePausedRemovedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IGamePausedRemovedListener> _listenerBuffer;

    public GamePausedRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.GamePausedRemovedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IGamePausedRemovedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.GamePaused.Removed());
    }

    protected override bool Filter(GameStateEntity entity) {
        // An entity whose GamePaused was removed and then re-added before Execute is dropped here.
        // Listeners never hear of a removal that no longer holds.
        return !entity.hasGamePaused;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.gamePausedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnGamePausedRemoved(e);
                }
            }
        }
    }
}
