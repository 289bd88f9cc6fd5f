/*
 * Turns a cleanup-previous-round input action into a command. The collector gathers input-action
 * entities that gain the cleanup flag, and the filter keeps those that still carry it. Validation
 * accepts every list. One cleanup command is then created in the command context.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CleanupPreviousRoundInputActionSystem : AbstractInputActionSystem {

    public CleanupPreviousRoundInputActionSystem(Contexts contexts) : base(contexts) { }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.CleanupPreviousRound);
    }

    /// <summary>
    /// Keeps only entities that still carry the cleanup flag when they are processed.
    /// </summary>
    protected override bool Filter(InputActionEntity entity) {
        return entity.isCleanupPreviousRound;
    }

    /// <summary>
    /// This action has no precondition, so any list is accepted.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return true;
    }

    /// <summary>
    /// The entities are never read, and each call creates exactly one command however many entries
    /// the list holds, so two cleanup actions in the same list give one command.
    /// </summary>
    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateCleanupPreviousRound();
    }
}
