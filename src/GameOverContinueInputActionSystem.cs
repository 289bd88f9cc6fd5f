/*
 * Converts a continue request made after game over into a continue command, but only while
 * configured continues remain.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameOverContinueInputActionSystem : AbstractInputActionSystem {
    public GameOverContinueInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.GameOverContinue);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isGameOverContinue;
    }

    /// <summary>
    /// Read through AppServices on every access instead of being stored in the system.
    /// </summary>
    private static ConfigService configService => AppServices.configService;

    protected override bool validate(List<InputActionEntity> entities) {
        // Past losses are compared against the configured limit. With continues set to 2,
        // lostCount 0 and 1 pass, while lostCount 2 fails and no command is made.
        return _contexts.gameState.isGameOver && _contexts.gameState.lostCount.value < configService.gameConfig.continues;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateGameOverContinue();
    }
}
