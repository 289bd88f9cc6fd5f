/*
 * Turns remove-piece boost input into a single boost command when validate allows it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostRemovePieceInputActionSystem : AbstractInputActionSystem
{
	public BoostRemovePieceInputActionSystem(Contexts contexts) : base(contexts)
	{
	}

	protected override bool validate(List<InputActionEntity> entities)
	{
		// Needs a running round, the boost unlocked and no block; each remove-piece run sets that
		// block together with its cooldown.
		return _contexts.gameState.isRoundStarted && _contexts.gameState.isRemovePieceBoostUnlocked &&
		       !_contexts.gameState.isBlockRemovePieceBoost;
	}

	protected override void createCommands(List<InputActionEntity> entities)
	{
		_contexts.command.CreateBoostRemovePiece();
	}

	protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
	{
		return context.CreateCollector(InputActionMatcher.BoostRemovePiece);
	}

	protected override bool Filter(InputActionEntity entity)
	{
		return entity.isBoostRemovePiece;
	}
}
