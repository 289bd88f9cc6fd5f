/*
 * Adapts the boost button to the score multiplier. The unlock threshold comes from config, a click
 * creates a score-multiplier input action, and info shows only until it has been seen once. Awake
 * adds its listeners after base.Awake, which created the listener entity, and unlocks at once if
 * the boost is already unlocked.
 */
using UnityEngine;

public class ScoreMultiplierBoostButton : AbstractBoostButton, IScoreMultiplierBoostUnlockedListener,
  IBlockScoreMultiplierBoostListener, IScoreMultiplierBoostNoAdAvailableListener {
  static ConfigService configService => AppServices.configService;

  protected override void Awake() {
    base.Awake();
    _listener.AddScoreMultiplierBoostUnlockedListener(this);
    _listener.AddBlockScoreMultiplierBoostListener(this);
    _listener.AddScoreMultiplierBoostNoAdAvailableListener(this);
    if (_contexts.gameState.isScoreMultiplierBoostUnlocked) {
      unlock();
    }
  }

  public void OnScoreMultiplierBoostUnlocked(GameStateEntity entity) {
    unlock();
  }

  public void OnBlockScoreMultiplierBoost(GameStateEntity entity) {
    // The listener is attached to the block entity so its cooldown ticks reach OnCooldown and
    // drive the fill.
    entity.AddCooldownListener(this);
  }

  protected override int unlocksAt() {
    return configService.gameConfig.unlockScoreMultiplierBoostAt;
  }

  protected override void activateBoost() {
    _contexts.inputAction.CreateBoostScoreMultiplier();
  }

  protected override bool filterCooldown(GameStateEntity entity) {
    return entity.isBlockScoreMultiplierBoost;
  }

  protected override bool shouldShowInfo() {
    // Once onInfoShown sets the flag, info never shows again, as the flag is also saved by sync.
    return !_contexts.gameState.isScoreMultiplierBoostInfoSeen;
  }

  protected override void onInfoShown() {
    _contexts.gameState.isScoreMultiplierBoostInfoSeen = true;
  }

  public void OnScoreMultiplierBoostNoAdAvailable(GameStateEntity entity) {
    showNoAdsAvailable();
  }
}
