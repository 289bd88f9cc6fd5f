/*
 * Runs the remove-piece boost on command, spending a paid charge if any remain and otherwise
 * requiring a granted rewarded video. A run raises the pending-activation counter and sets the
 * block with its cooldown at once. Half a second later it lowers the counter and sets the
 * select-piece request flag.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class BoostRemovePieceCommandSystem : ReactiveSystem<CommandEntity>
{
	private readonly Contexts _contexts;
	private readonly List<GameEntity> _pieceBuffer = new List<GameEntity>();

	public BoostRemovePieceCommandSystem(Contexts contexts) : base(contexts.command)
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

	private static RandomService gameRandomService
	{
		get { return AppServices.gameRandomService; }
	}

	/// <summary>
	/// One charge or one video covers every command collected this frame, and the number of
	/// commands is not used.
	/// </summary>
	protected override void Execute(List<CommandEntity> entities)
	{
		if (_contexts.gameState.purchasedBoosts.value > 0)
		{
			// Charge is taken before the boost, so blockBoost sees the count after this use.
			_contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
			boostRemovePiece();
		}
		else
		{
			// Runs after the video ends. Without a reward nothing happens, and the other two
			// callbacks both set the no-ad flag.
			adService.ShowRewardedVideo(receivedReward =>
			{
				if (receivedReward)
				{
					boostRemovePiece();
				}
			}, () =>
			{
				_contexts.gameState.isRemovePieceBoostNoAdAvailable = true;
			}, () =>
			{
				_contexts.gameState.isRemovePieceBoostNoAdAvailable = true;
			});
		}

		foreach (var e in entities)
			e.isProcessed = true;
	}

	private void boostRemovePiece()
	{
		_contexts.gameState.ReplacePendingBoostActivate(_contexts.gameState.pendingBoostActivate.value + 1);
		DOTween.Sequence()
			.AppendInterval(0.5f)
			.AppendCallback(applyBoost)
			.Play();
		blockBoost();
	}

	private void applyBoost()
	{
		// A round started during the delay has set the count back to 0, where it stays.
		_contexts.gameState.ReplacePendingBoostActivate(System.Math.Max(0, _contexts.gameState.pendingBoostActivate.value - 1));

		_contexts.gameState.isRequestSelectPiece = true;
	}

	private void blockBoost()
	{
		// While paid charges are left the cooldown is a fixed 30; at zero it comes from config, so
		// the last charge gets the configured cooldown.
		var cooldown = _contexts.gameState.purchasedBoosts.value == 0
			? configService.gameConfig.removePieceBoostCooldown
			: 30;
		_contexts.gameState.isBlockRemovePieceBoost = true;
		_contexts.gameState.blockRemovePieceBoostEntity.AddCooldown(cooldown, cooldown, true);
	}

	protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
	{
		return context.CreateCollector(CommandMatcher.BoostRemovePiece);
	}

	protected override bool Filter(CommandEntity entity)
	{
		return entity.isBoostRemovePiece;
	}
}
