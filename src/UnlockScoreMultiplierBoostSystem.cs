/*
 * Sets the score-multiplier unlocked flag once the XP total reaches the configured threshold. For
 * example, with a threshold of 200, a total of 199 does nothing and 200 unlocks the boost.
 * SingleEntity requires exactly one collected entity, and the unlocked check skips later totals
 * once the flag is set.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockScoreMultiplierBoostSystem : ReactiveSystem<GameStateEntity> {
  readonly Contexts _contexts;

  static ConfigService configService => AppServices.configService;

  public UnlockScoreMultiplierBoostSystem(Contexts contexts) : base(contexts.gameState) {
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
    if (entity.totalXpEvents.value >= configService.gameConfig.unlockScoreMultiplierBoostAt &&
        !_contexts.gameState.isScoreMultiplierBoostUnlocked) {
      _contexts.gameState.isScoreMultiplierBoostUnlocked = true;
    }
  }
}
