/*
 * Turns score-multiplier input into a command, accepted only during a round, once the boost is
 * unlocked and while no cooldown block is set. The input entities themselves are not inspected.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostScoreMultiplierInputActionSystem : AbstractInputActionSystem {
  public BoostScoreMultiplierInputActionSystem(Contexts contexts) : base(contexts) {
  }

  protected override bool validate(List<InputActionEntity> entities) {
    return _contexts.gameState.isRoundStarted && _contexts.gameState.isScoreMultiplierBoostUnlocked &&
           !_contexts.gameState.isBlockScoreMultiplierBoost;
  }

  protected override void createCommands(List<InputActionEntity> entities) {
    _contexts.command.CreateBoostScoreMultiplier();
  }

  protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
    return context.CreateCollector(InputActionMatcher.BoostScoreMultiplier);
  }

  protected override bool Filter(InputActionEntity entity) {
    return entity.isBoostScoreMultiplier;
  }
}
