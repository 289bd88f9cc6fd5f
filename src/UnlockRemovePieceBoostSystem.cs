/*
 * Sets the remove-piece unlocked flag once the XP total reaches the configured threshold. For
 * example, with a threshold of 50, a total of 49 does nothing and 50 unlocks the boost.
 * SingleEntity requires exactly one collected entity, and the unlocked check skips totals reached
 * after the flag is already set.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockRemovePieceBoostSystem : ReactiveSystem<GameStateEntity> {
  readonly Contexts _contexts;

  static ConfigService configService => AppServices.configService;

  public UnlockRemovePieceBoostSystem(Contexts contexts) : base(contexts.gameState) {
    _contexts = contexts;
  }

  protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
    return context.CreateCollector(GameStateMatcher.TotalXpEvents);
  }

  protected override bool Filter(GameStateEntity entity) {
    return entity.hasTotalXpEvents;
  }

  protected override void Execute(List<GameStateEntity> entities) {
    var entity = entities.SingleEntity();
    if (entity.totalXpEvents.value >= configService.gameConfig.unlockRemovePieceBoostAt &&
        !_contexts.gameState.isRemovePieceBoostUnlocked) {
      _contexts.gameState.isRemovePieceBoostUnlocked = true;
    }
  }
}
