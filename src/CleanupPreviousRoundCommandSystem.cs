/*
 * Reacts to a cleanup-previous-round command by marking each game entity in the Piece and
 * NextPiece groups as destroyed. It then queues a start-round input action and flags the command
 * as processed. Entities are only marked here, not removed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CleanupPreviousRoundCommandSystem : ReactiveSystem<CommandEntity> {
	
	readonly Contexts _contexts;

	public CleanupPreviousRoundCommandSystem(Contexts contexts) : base(contexts.command) {
		_contexts = contexts;
	}

	protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
		return context.CreateCollector(CommandMatcher.CleanupPreviousRound);
	}

	/// <summary>
	/// Rechecks the flag, because it may have been removed after the collector gathered the entity.
	/// </summary>
	protected override bool Filter(CommandEntity entity) {
		return entity.isCleanupPreviousRound;
	}

	protected override void Execute(List<CommandEntity> entities) {
		// SingleEntity expects exactly one collected command.
		var e = entities.SingleEntity();
		
		cleanup(GameMatcher.Piece);
		cleanup(GameMatcher.NextPiece);

		_contexts.inputAction.CreateStartRound();

		e.isProcessed = true;
	}

	private void cleanup(IMatcher<GameEntity> matcher)
	{
		foreach (var entity in _contexts.game.GetGroup(matcher))
		{
			entity.isDestroyed = true;
		}
	}
}
