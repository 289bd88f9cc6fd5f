/// <summary>
/// Creates an input-action entity flagged for resuming the game and as an input action, and returns
/// it.
/// </summary>
public static class ResumeGameInputActionContextExtension {

    public static InputActionEntity CreateResumeGame(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isResumeGame = true;
        entity.isInputAction = true;
        return entity;
    }
}
