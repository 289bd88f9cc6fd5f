/*
 * Reports tutorial completion to tracking at most once. It reacts when the game-state
 * TutorialComplete flag is added; if the tracked flag is not yet set, it sends the event and sets
 * the flag, which SyncTutorialCompleteSystem then persists.
 */
using System.Collections.Generic;
using Entitas;

public class TutorialTrackingSystem : ReactiveSystem<GameStateEntity> {
    Contexts _contexts;

    public TutorialTrackingSystem(Contexts contexts) : base(contexts.gameState) {  
        _contexts = contexts;
    }

    static TrackingService trackingService { get { return AppServices.trackingService; } }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TutorialComplete);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isTutorialComplete;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        if (!_contexts.gameState.isTutorialCompleteTracked) {
            trackingService.TrackTutorialComplete();

            _contexts.gameState.isTutorialCompleteTracked = true;
        }
    }
}
