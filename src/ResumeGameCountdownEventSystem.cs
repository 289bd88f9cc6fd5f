/*
 * Tells listener objects when the ResumeGameCountdown flag is added to a gameState entity. The
 * listeners sit on other entities that a group gathers, so each flagged entity reaches every
 * listener. For example, 2 flagged entities and 3 listener entities with 2 listeners each give 12
 * calls.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResumeGameCountdownEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IResumeGameCountdownListener> _listenerBuffer;

    public ResumeGameCountdownEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ResumeGameCountdownListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IResumeGameCountdownListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.ResumeGameCountdown.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Collected entities that lost the flag before Execute runs are skipped.
        return entity.isResumeGameCountdown;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying the listeners first lets a callback change this collection without
                // disturbing the loop.
                _listenerBuffer.AddRange(listenerEntity.resumeGameCountdownListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnResumeGameCountdown(e);
                }
            }
        }
    }
}
