/*
 * Applies a pause command by adding or replacing the unique pause component with the command's
 * silent flag, then marks the command processed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PauseGameCommandSystem : ReactiveSystem<CommandEntity> {

    readonly Contexts _contexts;

    public PauseGameCommandSystem (Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute (List<CommandEntity> entities) 
    {
        var command = entities.SingleEntity();

		// Replace rather than add, so a pause that arrives while already paused only updates
		// silent.
		_contexts.gameState.ReplaceGamePaused(command.pauseGame.silent);

        command.isProcessed = true;
    }

    protected override ICollector<CommandEntity> GetTrigger (IContext<CommandEntity> context) 
    {
        return context.CreateCollector(CommandMatcher.PauseGame);
    }

    protected override bool Filter (CommandEntity entity) 
    {
        return entity.hasPauseGame;
    }
}
