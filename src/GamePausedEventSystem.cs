/*
 * Reacts when GamePaused is added to a GameState entity. For each such entity, it calls
 * OnGamePaused, passing the entity and its silent flag, on each listener held by any entity in the
 * GamePausedListener group. The entity and listener lists are reused on every run instead of being
 * reallocated.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells every GamePaused listener, wherever it is registered, when GamePaused is added or replaced.
/// </summary>
public sealed class GamePausedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IGamePausedListener> _listenerBuffer;

    public GamePausedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.GamePausedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IGamePausedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.GamePaused.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // The collector can still hold an entity whose GamePaused was removed before this ran.
        // This check skips it, so no stale pause is reported.
        return entity.hasGamePaused;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.gamePaused;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Listeners are copied into the buffer before being invoked. A callback that
                // changes this entity's listener list therefore does not disturb the loop, and the
                // change applies on the next event.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.gamePausedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnGamePaused(e, component.silent);
                }
            }
        }
    }
}
