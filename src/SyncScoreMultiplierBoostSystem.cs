/*
 * Loads the score-multiplier boost's unlocked flag, boost count and info-seen flag from user data
 * into game state. It then registers a listener entity that writes changes back: true for the
 * flags, and the new value for the count on every change. The listeners are added after the load,
 * so the initial values are not written back.
 */
using Entitas;

public sealed class SyncScoreMultiplierBoostSystem : IInitializeSystem, IScoreMultiplierBoostUnlockedListener,
  IScoreMultiplierBoostsListener, IScoreMultiplierBoostInfoSeenListener
{
  readonly Contexts _contexts;

  static UserDataService userDataService => AppServices.userDataService;

  public SyncScoreMultiplierBoostSystem(Contexts contexts) {
    _contexts = contexts;
  }

  public void Initialize() {
    _contexts.gameState.isScoreMultiplierBoostUnlocked = userDataService.scoreMultiplierBoostUnlocked;
    _contexts.gameState.SetScoreMultiplierBoosts(userDataService.scoreMultiplierBoosts);
    _contexts.gameState.isScoreMultiplierBoostInfoSeen = userDataService.scoreMultiplierBoostInfoSeen;

    var gameStateEntity = _contexts.gameState.CreateEntity();
    gameStateEntity.AddScoreMultiplierBoostUnlockedListener(this);
    gameStateEntity.AddScoreMultiplierBoostsListener(this);
    gameStateEntity.AddScoreMultiplierBoostInfoSeenListener(this);
  }

  public void OnScoreMultiplierBoostUnlocked(GameStateEntity entity) {
    userDataService.scoreMultiplierBoostUnlocked = true;
  }

  public void OnScoreMultiplierBoosts(GameStateEntity entity, int value) {
    userDataService.scoreMultiplierBoosts = value;
  }

  public void OnScoreMultiplierBoostInfoSeen(GameStateEntity entity) {
    userDataService.scoreMultiplierBoostInfoSeen = true;
  }
}
