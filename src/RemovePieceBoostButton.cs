/*
 * Adapts the boost button to piece removal. The unlock threshold comes from config, a click
 * creates a remove-piece input action, and info appears on first readiness or whenever a piece
 * must be selected, with the label switching to selectPieceText in that case. Awake adds the extra
 * listeners to the base listener entity and unlocks at once if the boost is already unlocked. The
 * added and removed events of the select-piece request show and hide the info.
 */
using UnityEngine;

public class RemovePieceBoostButton : AbstractBoostButton, IRemovePieceBoostUnlockedListener,
  IBlockRemovePieceBoostListener, IRemovePieceBoostNoAdAvailableListener, IRequestSelectPieceListener,
  IRequestSelectPieceRemovedListener {
  static ConfigService configService => AppServices.configService;

  public string selectPieceText;

  protected override void Awake() {
    base.Awake();
    _listener.AddRemovePieceBoostUnlockedListener(this);
    _listener.AddBlockRemovePieceBoostListener(this);
    _listener.AddRemovePieceBoostNoAdAvailableListener(this);
    _listener.AddRequestSelectPieceListener(this);
    _listener.AddRequestSelectPieceRemovedListener(this);
    if (_contexts.gameState.isRemovePieceBoostUnlocked) {
      unlock();
    }
  }

  public void OnRemovePieceBoostUnlocked(GameStateEntity entity) {
    unlock();
  }

  public void OnBlockRemovePieceBoost(GameStateEntity entity) {
    // Listens on the block entity itself so its cooldown reaches OnCooldown, where filterCooldown
    // accepts it.
    entity.AddCooldownListener(this);
  }
  
  protected override string InfoText => _contexts.gameState.isRequestSelectPiece ? selectPieceText : base.InfoText;

  protected override int unlocksAt() {
    return configService.gameConfig.unlockRemovePieceBoostAt;
  }

  protected override void activateBoost() {
    _contexts.inputAction.CreateBoostRemovePiece();
  }

  protected override bool filterCooldown(GameStateEntity entity) {
    return entity.isBlockRemovePieceBoost;
  }

  protected override bool shouldShowInfo()
  {
    // Showing info during a pending selection repeats the prompt on every request, even after it
    // has been seen.
    return !_contexts.gameState.isRemovePieceBoostInfoSeen || _contexts.gameState.isRequestSelectPiece;
  }

  protected override void onInfoShown() {
    _contexts.gameState.isRemovePieceBoostInfoSeen = true;
  }

  public void OnRemovePieceBoostNoAdAvailable(GameStateEntity entity) {
    showNoAdsAvailable();
  }

  public void OnRequestSelectPiece(GameStateEntity entity)
  {
    showInfo();
  }

  public void OnRequestSelectPieceRemoved(GameStateEntity entity)
  {
    HideInfo();
  }
}
