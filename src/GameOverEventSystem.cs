/*
 * Announces the GameOver flag on game-state entities to every registered game-over listener. Flag
 * additions are collected, and Filter keeps the entities that are still flagged. Execute walks the
 * GameOverListener group and calls each listener of each listener entity once per flagged entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameOverEventSystem : ReactiveSystem<GameStateEntity>
{
    readonly IGroup<GameStateEntity> _listeners;
    /// <summary>
    /// Reused by GetEntities so querying the listener group allocates no new list.
    /// </summary>
    readonly List<GameStateEntity>   _entityBuffer;
    readonly List<IGameOverListener> _listenerBuffer;

    public GameOverEventSystem(Contexts contexts) : base(contexts.gameState)
    {
        _listeners      = contexts.gameState.GetGroup(GameStateMatcher.GameOverListener);
        _entityBuffer   = new List<GameStateEntity>();
        _listenerBuffer = new List<IGameOverListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.GameOver.Added());
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // Guards against the flag being removed after collection; unflagged entities reach no
        // listener.
        return entity.isGameOver;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        foreach (var e in entities)
        {
            // The group is queried again for each flagged entity rather than once per Execute.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.gameOverListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnGameOver(e);
                }
            }
        }
    }
}
