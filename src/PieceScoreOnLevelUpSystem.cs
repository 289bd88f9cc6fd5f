/*
 * On each XP level change during a round, checks whether the level is a configured milestone. On a
 * match it destroys pieces whose score is the boost level plus one and raises the boost level by
 * one.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class PieceScoreOnLevelUpSystem : ReactiveSystem<GameStateEntity>
{
	private readonly Contexts _contexts;

	public PieceScoreOnLevelUpSystem(Contexts contexts) : base(contexts.gameState)
	{
		_contexts = contexts;
	}

	private static ConfigService configService
	{
		get { return AppServices.configService; }
	}

	private static EntityService entityService
	{
		get { return GameServices.entityService; }
	}

	protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
	{
		return context.CreateCollector(GameStateMatcher.XpLevel);
	}

	protected override bool Filter(GameStateEntity entity)
	{
		return entity.hasXpLevel;
	}

	protected override void Execute(List<GameStateEntity> entities)
	{
		if (!_contexts.gameState.isRoundStarted)
		{
			return;
		}

		var level = entities.SingleEntity().xpLevel.value;
		// The last entry of the listed levels marks where the list ends, so the array must not be
		// empty.
		var levelUpLimit = configService.gameConfig.pieceScoreLevelUps[
			configService.gameConfig.pieceScoreLevelUps.Length - 1];
		// Example: with milestones {3, 5, 8} and interval 4, levels 5 and 12 match (12 - 8 = 4)
		// and level 10 does not. The interval must be nonzero.
		if ((level <= levelUpLimit && Array.IndexOf(configService.gameConfig.pieceScoreLevelUps, level) >= 0) ||
		    (level >
		     levelUpLimit && (level - levelUpLimit) % configService.gameConfig.pieceScoreLevelInterval == 0))
		{
			entityService.DestroyPiecesWithScore(
				new System.Numerics.BigInteger(_contexts.gameState.pieceScoreBoosts.value + 1));
			_contexts.gameState.ReplacePieceScoreBoosts(_contexts.gameState.pieceScoreBoosts.value + 1);
		}
	}
}
