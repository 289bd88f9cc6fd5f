/*
 * Converts a give-up request into a give-up command in the command context. The request is
 * accepted only while the game-state context is flagged as game over.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameOverGiveUpInputActionSystem : AbstractInputActionSystem {
    public GameOverGiveUpInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.GameOverGiveUp);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isGameOverGiveUp;
    }

    protected override bool validate(List<InputActionEntity> entities) {
        // Unlike continue, giving up has no limit tied to losses; the game-over flag alone
        // decides.
        return _contexts.gameState.isGameOver;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateGameOverGiveUp();
    }
}
