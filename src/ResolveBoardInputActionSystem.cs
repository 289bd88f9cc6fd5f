/*
 * Converts every ResolveBoard input entity into a resolve-board command, with no game-state check
 * in between.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResolveBoardInputActionSystem : AbstractInputActionSystem {
    public ResolveBoardInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.ResolveBoard);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isResolveBoard;
    }

    protected override bool validate(List<InputActionEntity> entities) {
        // Since this always accepts, a resolve request made during a pause or after game over
        // still produces a command.
        return true;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateResolveBoard();
    }
}
