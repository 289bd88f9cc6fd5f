/*
 * Calls the destroyed listeners stored on a game entity when its Destroyed flag is set. Only
 * entities carrying both the flag and a listener component pass Filter. Each is notified through
 * its own listener list, copied first so that callbacks may unregister themselves while the calls
 * run.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells only the listeners on the entity that holds Destroyed.
/// </summary>
public sealed class GameDestroyedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IGameDestroyedListener> _listenerBuffer;

    public GameDestroyedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameDestroyedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Destroyed.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isDestroyed && entity.hasGameDestroyedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
