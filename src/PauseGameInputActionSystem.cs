/*
 * Turns pause input actions into one pause command.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PauseGameInputActionSystem : AbstractInputActionSystem 
{
    public PauseGameInputActionSystem (Contexts contexts) : base(contexts)
    {
    }

    protected override bool validate (List<InputActionEntity> entities) 
    {
        // Pausing is refused outside a round, while already paused, or while a resume input action
        // is still waiting in its context.
        return _contexts.gameState.isRoundStarted && !_contexts.gameState.hasGamePaused && _contexts.inputAction.GetGroup(InputActionMatcher.ResumeGame).count == 0;
    }

    protected override void createCommands (List<InputActionEntity> entities) 
    {
        // Only the silent flag of the last collected action is used.
        _contexts.command.CreatePauseGame(entities.Last().pauseGame.silent);
    }

    protected override ICollector<InputActionEntity> GetTrigger (IContext<InputActionEntity> context) 
    {
        return context.CreateCollector(InputActionMatcher.PauseGame);
    }

    protected override bool Filter (InputActionEntity entity) 
    {
        return entity.hasPauseGame;
    }
}
