/*
 * Converts a restart request into a restart command in the command context, but only while a round
 * is running.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RestartRoundInputActionSystem : AbstractInputActionSystem {
    public RestartRoundInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.RestartRound);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isRestartRound;
    }

    protected override bool validate(List<InputActionEntity> entities) {
        // All three conditions must hold: the round has started, the game is not over and the game
        // is not paused. A restart requested on the game-over screen therefore fails because
        // isGameOver is set.
        return _contexts.gameState.isRoundStarted && !_contexts.gameState.isGameOver && !_contexts.gameState.hasGamePaused;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateRestartRound();
    }
}
