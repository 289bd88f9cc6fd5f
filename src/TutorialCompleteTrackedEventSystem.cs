using System.Collections.Generic;
using Entitas;

public sealed class TutorialCompleteTrackedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<ITutorialCompleteTrackedListener> _listenerBuffer;

    public TutorialCompleteTrackedEventSystem(Contexts contexts) : base(contexts.gameState) {
        // The group stays current as entities gain or lose the listener component.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.TutorialCompleteTrackedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<ITutorialCompleteTrackedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TutorialCompleteTracked.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Skips entities that lost the flag after being collected.
        return entity.isTutorialCompleteTracked;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are called from a copy so that callbacks can edit the listener
                // collection during the loop.
                _listenerBuffer.AddRange(listenerEntity.tutorialCompleteTrackedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnTutorialCompleteTracked(e);
                }
            }
        }
    }
}
