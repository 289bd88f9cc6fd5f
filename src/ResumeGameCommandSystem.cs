/*
 * Resumes the game: restores the normal time scale, removes the unique pause component and marks
 * the command processed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ResumeGameCommandSystem : ReactiveSystem<CommandEntity> {

    readonly Contexts _contexts;

    public ResumeGameCommandSystem (Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute (List<CommandEntity> entities) 
    {
        var command = entities.SingleEntity();

		Time.timeScale = 1;
		// ResumeGameInputActionSystem's validate requires hasGamePaused, so the component is
		// present when this runs.
		_contexts.gameState.RemoveGamePaused();

        command.isProcessed = true;
    }

    protected override ICollector<CommandEntity> GetTrigger (IContext<CommandEntity> context) 
    {
        return context.CreateCollector(CommandMatcher.ResumeGame);
    }

    protected override bool Filter (CommandEntity entity) 
    {
        return entity.isResumeGame;
    }
}
