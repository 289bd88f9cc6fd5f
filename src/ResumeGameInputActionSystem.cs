/*
 * Turns resume input actions into one resume command, accepted only while the game is paused;
 * RatePopup's Hide raises such an action.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResumeGameInputActionSystem : AbstractInputActionSystem 
{
    public ResumeGameInputActionSystem (Contexts contexts) : base(contexts)
    {
    }

    protected override bool validate (List<InputActionEntity> entities) 
    {
        return _contexts.gameState.hasGamePaused;
    }

    protected override void createCommands (List<InputActionEntity> entities) 
    {
        // One command covers any number of collected actions.
        _contexts.command.CreateResumeGame();
    }

    protected override ICollector<InputActionEntity> GetTrigger (IContext<InputActionEntity> context) 
    {
        return context.CreateCollector(InputActionMatcher.ResumeGame);
    }

    protected override bool Filter (InputActionEntity entity) 
    {
        return entity.isResumeGame;
    }
}
