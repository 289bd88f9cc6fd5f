/*
 * Carries out score-multiplier boost commands. With a purchased charge, it spends one and applies
 * the boost at once. Otherwise it shows a rewarded video and applies the boost only if a reward is
 * granted; the video's other two callbacks flag no-ad availability. Applying the boost raises
 * pendingBoostActivate now, adds the command count to scoreMultiplierBoosts after 0.5 s and starts
 * the cooldown block immediately.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class BoostScoreMultiplierCommandSystem : ReactiveSystem<CommandEntity> {
  readonly Contexts _contexts;

  static ConfigService configService => AppServices.configService;

  static AdService adService => AppServices.adService;

  public BoostScoreMultiplierCommandSystem(Contexts contexts) :
    base(contexts.command) {
    _contexts = contexts;
  }

  protected override void Execute(List<CommandEntity> entities) {
    // Captured now, because the ad callback may run after Execute has returned.
    var count = entities.Count;
    if (_contexts.gameState.purchasedBoosts.value > 0) {
      // Boost runs after the decrement, so blockBoost sees the count without this charge: with
      // 1 charge left it picks the config cooldown, not 30 s.
      _contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
      boostScoreMultiplier(count);
    }else {
      adService.ShowRewardedVideo(receivedReward =>
      {
        if (receivedReward)
        {
          boostScoreMultiplier(count);
        }
      }, () => {
        _contexts.gameState.isScoreMultiplierBoostNoAdAvailable = true;
      }, () => {
        _contexts.gameState.isScoreMultiplierBoostNoAdAvailable = true;
      });
    }

    // Commands are marked processed at once, even while the rewarded video is still pending.
    foreach (var e in entities)
      e.isProcessed = true;
  }

  void boostScoreMultiplier(int count) {
    _contexts.gameState.ReplacePendingBoostActivate(_contexts.gameState.pendingBoostActivate.value + 1);
    DOTween.Sequence().AppendInterval(0.5f).AppendCallback(() => {
      applyBoost(count);
    }).Play();
    blockBoost();
  }

  void applyBoost(int count) {
    // A round started during the delay has set the count back to 0, where it stays.
    _contexts.gameState.ReplacePendingBoostActivate(System.Math.Max(0, _contexts.gameState.pendingBoostActivate.value - 1));
    _contexts.gameState.ReplaceScoreMultiplierBoosts(_contexts.gameState.scoreMultiplierBoosts.value + count);
    // Replacing the lifetime multiplier with its own value raises its change event again after the
    // boost count grows.
    _contexts.gameState.ReplaceLifetimeMultiplier(_contexts.gameState.lifetimeMultiplier.value);
  }

  void blockBoost() {
    var cooldownInSec = _contexts.gameState.purchasedBoosts.value == 0 ? configService.gameConfig.scoreMultiplierBoostCooldown : 30;
    _contexts.gameState.isBlockScoreMultiplierBoost = true;
    // Current and start values are equal, so the button's cooldown fill begins at 1, for example
    // 30 of 30.
    _contexts.gameState.blockScoreMultiplierBoostEntity.AddCooldown(cooldownInSec, cooldownInSec, true);
  }

  protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
    return context.CreateCollector(CommandMatcher.BoostScoreMultiplier);
  }

  protected override bool Filter(CommandEntity entity) {
    return entity.isBoostScoreMultiplier;
  }
}
