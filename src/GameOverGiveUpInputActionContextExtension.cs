/*
 * Creates an input-action entity flagged as a game-over give-up request and also marked as an
 * input action.
 */
using Entitas;

public static class GameOverGiveUpInputActionContextExtension {
    public static InputActionEntity CreateGameOverGiveUp(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isGameOverGiveUp = true;
        entity.isInputAction = true;
        return entity;
    }
}
