/*
 * Sets the piece-score boost unlock flag once the total XP event count reaches the configured
 * threshold.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockPieceScoreBoostSystem : ReactiveSystem<GameStateEntity>
{
	private readonly Contexts _contexts;

	public UnlockPieceScoreBoostSystem(Contexts contexts) : base(contexts.gameState)
	{
		_contexts = contexts;
	}

	private static ConfigService configService
	{
		get { return AppServices.configService; }
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
	{
		return context.CreateCollector(GameStateMatcher.TotalXpEvents);
	}

	protected override bool Filter(GameStateEntity entity)
	{
		return entity.hasTotalXpEvents;
	}

	protected override void Execute(List<GameStateEntity> entities)
	{
		var events = entities.SingleEntity().totalXpEvents.value;
		// Example: with threshold 20, a count of 19 does nothing and 20 or more unlocks. Once
		// unlocked, later counts do nothing.
		if (events >= configService.gameConfig.unlockPieceScoreBoostAt &&
		    !_contexts.gameState.isPieceScoreBoostUnlocked)
		{
			_contexts.gameState.isPieceScoreBoostUnlocked = true;
		}
	}
}
