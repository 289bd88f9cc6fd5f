/*
 * Keeps the tutorial-complete flags in game state and in stored user data in step. Initialize
 * copies both stored flags into game state, then registers this system as listener on a new
 * entity. The listener callbacks only ever write true back to user data.
 */
using Entitas;

public sealed class SyncTutorialCompleteSystem : IInitializeSystem, 
    ITutorialCompleteListener,
    ITutorialCompleteTrackedListener {

    readonly Contexts _contexts;

    public SyncTutorialCompleteSystem(Contexts contexts) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public void Initialize() {
        // Sync from persistence
        _contexts.gameState.isTutorialComplete = userDataService.tutorialComplete;
        _contexts.gameState.isTutorialCompleteTracked = userDataService.tutorialCompleteTracked;

        // Observe
        var gameStateEntity = _contexts.gameState.CreateEntity();
        gameStateEntity.AddTutorialCompleteListener(this);
        gameStateEntity.AddTutorialCompleteTrackedListener(this);
    }

    public void OnTutorialComplete(GameStateEntity entity) {
        userDataService.tutorialComplete = true;
    }

    public void OnTutorialCompleteTracked(GameStateEntity entity) {
        userDataService.tutorialCompleteTracked = true;
    }
}
