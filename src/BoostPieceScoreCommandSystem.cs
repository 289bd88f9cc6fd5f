/*
 * Runs the piece-score boost on command, spending a paid charge if any remain and otherwise
 * requiring a granted rewarded video. Each run raises a pending-activation counter and sets the
 * block with its cooldown at once. Half a second later it lowers the counter, destroys pieces
 * whose score is the boost level plus one, and raises the boost level.
 */
using System.Numerics;
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class BoostPieceScoreCommandSystem : ReactiveSystem<CommandEntity>
{
	private readonly Contexts _contexts;

	public BoostPieceScoreCommandSystem(Contexts contexts) : base(contexts.command)
	{
		_contexts = contexts;
	}

	private static ConfigService configService
	{
		get { return AppServices.configService; }
	}

	private static AdService adService
	{
		get { return AppServices.adService; }
	}

	private static EntityService entityService
	{
		get { return GameServices.entityService; }
	}

	/// <summary>
	/// All commands collected this frame share one charge or one video, while their count sets how
	/// far the boost level rises. Example: two commands, 3 charges and level 4 leave 2 charges,
	/// destroy pieces scoring 5, and set the level to 6.
	/// </summary>
	protected override void Execute(List<CommandEntity> entities)
	{
		var count = entities.Count;

		if (_contexts.gameState.purchasedBoosts.value > 0)
		{
			// Charge is taken before boostPieceScore, so blockBoost sees the count after this use;
			// the last paid use gets the configured cooldown.
			_contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
			boostPieceScore(count);
		}
		else
		{
			// These callbacks run later. A declined reward does nothing, and both other callbacks
			// raise the no-ad flag that the button reacts to.
			adService.ShowRewardedVideo(receivedReward =>
			{
				if (receivedReward)
				{
					boostPieceScore(count);
				}
			}, () =>
			{
				_contexts.gameState.isPieceScoreBoostNoAdAvailable = true;
			}, () =>
			{
				_contexts.gameState.isPieceScoreBoostNoAdAvailable = true;
			});
		}

		// Commands are marked processed right away, even while the video is still pending.
		foreach (var e in entities)
			e.isProcessed = true;
	}

	private void boostPieceScore(int count)
	{
		_contexts.gameState.ReplacePendingBoostActivate(_contexts.gameState.pendingBoostActivate.value + 1);
		DOTween.Sequence()
			.AppendInterval(0.5f)
			.AppendCallback(() => { applyBoost(count); })
			.Play();
		blockBoost();
	}

	/// <summary>
	/// The boost level is read when the delay ends, not when the command arrived.
	/// </summary>
	private void applyBoost(int count)
	{
		// A round started during the delay has set the count back to 0, where it stays.
		_contexts.gameState.ReplacePendingBoostActivate(System.Math.Max(0, _contexts.gameState.pendingBoostActivate.value - 1));
		entityService.DestroyPiecesWithScore(new BigInteger(_contexts.gameState.pieceScoreBoosts.value + 1));
		_contexts.gameState.ReplacePieceScoreBoosts(_contexts.gameState.pieceScoreBoosts.value + count);
	}

	private void blockBoost()
	{
		var cooldown = _contexts.gameState.purchasedBoosts.value == 0
			? configService.gameConfig.pieceScoreBoostCooldown
			: 30;
		_contexts.gameState.isBlockPieceScoreBoost = true;
		_contexts.gameState.blockPieceScoreBoostEntity.AddCooldown(cooldown, cooldown, true);
	}

	protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
	{
		return context.CreateCollector(CommandMatcher.BoostPieceScore);
	}

	protected override bool Filter(CommandEntity entity)
	{
		return entity.isBoostPieceScore;
	}
}
