/*
 * Creates an input-action entity flagged as a game-over continue request and also marked as an
 * input action.
 */
using Entitas;

public static class GameOverContinueInputActionContextExtension {
    public static InputActionEntity CreateGameOverContinue(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isGameOverContinue = true;
        entity.isInputAction = true;
        return entity;
    }
}
