/*
 * Handles giving up after a game over by clearing the round-started flag and marking the command
 * processed. Unlike the continue handler, it leaves the pieces and the cooldown untouched.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameOverGiveUpCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;
    
    public GameOverGiveUpCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.GameOverGiveUp);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isGameOverGiveUp;
    }

    protected override void Execute(List<CommandEntity> entities) {
        _contexts.gameState.isRoundStarted = false;
        
        // SingleEntity expects exactly one give-up command to be collected.
        var entity = entities.SingleEntity();
        entity.isProcessed = true;
    }
}
