using System.Collections.Generic;
using Entitas;

/// <summary>
/// Routes a restart through the cleanup command instead of resetting state here. The saved board
/// is dropped, so the restarted round starts fresh.
/// </summary>
public sealed class RestartRoundCommandSystem : ReactiveSystem<CommandEntity>
{
    static UserDataService userDataService => AppServices.userDataService;

    readonly Contexts _contexts;

    public RestartRoundCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.RestartRound);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isRestartRound;
    }

    protected override void Execute(List<CommandEntity> entities) {
        CommandEntity entity = entities.SingleEntity();
        
        userDataService.saveGame = null;
        _contexts.inputAction.CreateCleanupPreviousRound();

        entity.isProcessed = true;
    }
}
