/*
 * Collects gameState entities that gain Highscore, then passes the current BigInteger value to
 * each listener in that entity's own HighscoreListener list.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells only the listeners on the entity that holds Highscore.
/// </summary>
public sealed class HighscoreEventSystem : ReactiveSystem<GameStateEntity> {

    /// <summary>
    /// Reused for every entity; copying the listeners first lets a callback add or remove listeners
    /// without breaking the loop.
    /// </summary>
    readonly List<IHighscoreListener> _listenerBuffer;

    public HighscoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new List<IHighscoreListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Highscore.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities that lost Highscore or have no listeners by the time Execute runs are skipped.
        return entity.hasHighscore && entity.hasHighscoreListener;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.highscore;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.highscoreListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHighscore(e, component.value);
            }
        }
    }
}
