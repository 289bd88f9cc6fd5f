/*
 * Carries out wildcard boost commands. A purchased boost is spent at once; otherwise a rewarded
 * video must pay out first, and a failed or missing ad raises the no-ad flag. A granted boost is
 * counted as pending. Half a second later it turns the current or next piece into a wildcard and
 * adds to the stored boosts, while an auto-destroying cooldown blocks the button.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class BoostWildcardCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;

    static ConfigService configService { get { return AppServices.configService; } }
    static AdService adService { get { return AppServices.adService; } }

    public BoostWildcardCommandSystem (Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute (List<CommandEntity> entities)
    {
        // The count is captured here because the ad callbacks run later.
        var count = entities.Count;

        if (_contexts.gameState.purchasedBoosts.value > 0)
        {
            _contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
            boostWildcard(count);
        }
        else
        {
            adService.ShowRewardedVideo(
                receivedReward =>
            {
                if (receivedReward)
                    boostWildcard(count);
            },
            () =>
            {
                // Both of the remaining callbacks raise the flag that WildcardBoostButton answers
                // with a no-ad message.
                _contexts.gameState.isWildcardBoostNoAdAvailable = true;
            },
            () =>
            {
                _contexts.gameState.isWildcardBoostNoAdAvailable = true;
            });
        }

        // Commands are marked processed at once, even while a rewarded video is still pending.
        foreach (var e in entities)
            e.isProcessed = true;
    }

    void boostWildcard (int count)
    {
        // The pending counter covers the 0.5 s delay, and applyBoost takes it back down.
        _contexts.gameState.ReplacePendingBoostActivate(_contexts.gameState.pendingBoostActivate.value + 1);

        DOTween
            .Sequence()
            .AppendInterval(0.5f)
            .AppendCallback(() =>
            {
                applyBoost(count);
            })
            .Play();

        blockBoost();
    }

    void applyBoost (int count)
    {
        // A round started during the delay has set the count back to 0, where it stays.
        _contexts.gameState.ReplacePendingBoostActivate(System.Math.Max(0, _contexts.gameState.pendingBoostActivate.value - 1));

        wildcard();
        _contexts.gameState.ReplaceWildcardBoosts(_contexts.gameState.wildcardBoosts.value + count);
    }

    void wildcard()
    {
        // A current piece that landed during the delay leaves none until the next piece's turn;
        // the next piece then takes the wildcard.
        var pieces = _contexts.game.GetGroup(GameMatcher.CurrentPiece);
        var piece = pieces.GetSingleEntity() ?? _contexts.game.nextPieceEntity;

        // A piece that is already a wildcard has no score left to remove.
        if (piece.hasPieceScore) piece.RemovePieceScore();
        piece.isWildcardPiece = true;
    }

    void blockBoost()
    {
		// For purchased boosts this reads the value after the decrement in Execute. With 1
		// purchased boost it drops to 0 and the configured cooldown applies; with 2 it leaves 1
		// and the block lasts 30 ticks. After an ad, the value is read when the reward callback
		// runs.
		var duration = _contexts.gameState.purchasedBoosts.value == 0 ? configService.gameConfig.wildcardBoostCooldown : 30;

        _contexts.gameState.isBlockWildcardBoost = true;
        // Because autoDestroy is true, CooldownSystem marks this entity destroyed once the count
        // reaches zero.
        _contexts.gameState.blockWildcardBoostEntity.AddCooldown(duration, duration, true);
    }

    protected override ICollector<CommandEntity> GetTrigger (IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.BoostWildcard);
    }

    protected override bool Filter (CommandEntity entity)
    {
        return entity.isBoostWildcard;
    }
}
