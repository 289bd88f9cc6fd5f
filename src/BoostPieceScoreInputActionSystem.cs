/*
 * Turns piece-score boost input into a boost command, and validate decides whether the input is
 * accepted.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostPieceScoreInputActionSystem : AbstractInputActionSystem
{
	public BoostPieceScoreInputActionSystem(Contexts contexts) : base(contexts)
	{
	}

	protected override bool validate(List<InputActionEntity> entities)
	{
		// Needs a running round, the boost unlocked and no block set; every boost run sets that
		// block.
		return _contexts.gameState.isRoundStarted && _contexts.gameState.isPieceScoreBoostUnlocked &&
		       !_contexts.gameState.isBlockPieceScoreBoost;
	}

	protected override void createCommands(List<InputActionEntity> entities)
	{
		// One command is created however many inputs arrived.
		_contexts.command.CreateBoostPieceScore();
	}

	protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
	{
		return context.CreateCollector(InputActionMatcher.BoostPieceScore);
	}

	protected override bool Filter(InputActionEntity entity)
	{
		return entity.isBoostPieceScore;
	}
}
