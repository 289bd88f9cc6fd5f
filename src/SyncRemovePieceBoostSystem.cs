/*
 * Loads the remove-piece boost's unlocked and info-seen flags from user data into game state, then
 * registers a listener entity so later sets are written back. The load comes before the listeners
 * are added, so it is not written back itself. Only true is written.
 */
using Entitas;

public sealed class SyncRemovePieceBoostSystem : IInitializeSystem, IRemovePieceBoostUnlockedListener,
  IRemovePieceBoostInfoSeenListener {
  readonly Contexts _contexts;
  
  static UserDataService userDataService => AppServices.userDataService;
  
  public SyncRemovePieceBoostSystem(Contexts contexts) {
    _contexts = contexts;
  }

  public void Initialize() {
    _contexts.gameState.isRemovePieceBoostUnlocked = userDataService.removePieceBoostUnlocked;
    _contexts.gameState.isRemovePieceBoostInfoSeen = userDataService.removePieceBoostInfoSeen;

    var gameStateEntity = _contexts.gameState.CreateEntity();
    gameStateEntity.AddRemovePieceBoostUnlockedListener(this);
    gameStateEntity.AddRemovePieceBoostInfoSeenListener(this);
  }

  public void OnRemovePieceBoostUnlocked(GameStateEntity entity) {
    userDataService.removePieceBoostUnlocked = true;
  }

  public void OnRemovePieceBoostInfoSeen(GameStateEntity entity) {
    userDataService.removePieceBoostInfoSeen = true;
  }
}
