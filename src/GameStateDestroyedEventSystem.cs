/*
 * Reacts when the Destroyed flag is added to a GameState entity. It calls OnDestroyed on every
 * listener stored on that same entity, in list order.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells only the listeners on the entity that holds Destroyed.
/// </summary>
public sealed class GameStateDestroyedEventSystem : ReactiveSystem<GameStateEntity> {

    /// <summary>
    /// Reused on every run. Copying into it lets a listener unsubscribe during OnDestroyed without
    /// changing the list being looped over.
    /// </summary>
    readonly List<IGameStateDestroyedListener> _listenerBuffer;

    public GameStateDestroyedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new List<IGameStateDestroyedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Destroyed.Added());
    }

    /// <summary>
    /// Checked again at execute time, because the flag or the listener component may have been
    /// removed after collection.
    /// </summary>
    protected override bool Filter(GameStateEntity entity) {
        return entity.isDestroyed && entity.hasGameStateDestroyedListener;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameStateDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
