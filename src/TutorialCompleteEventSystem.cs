using System.Collections.Generic;
using Entitas;

public sealed class TutorialCompleteEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<ITutorialCompleteListener> _listenerBuffer;

    public TutorialCompleteEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.TutorialCompleteListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<ITutorialCompleteListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TutorialComplete.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // If the flag is removed between collection and Execute, that entity gets no notification.
        return entity.isTutorialComplete;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The group snapshot is retaken for each flagged entity, and one buffer is reused each
            // time.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy lets callbacks add or remove listeners without disturbing this loop.
                _listenerBuffer.AddRange(listenerEntity.tutorialCompleteListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnTutorialComplete(e);
                }
            }
        }
    }
}
