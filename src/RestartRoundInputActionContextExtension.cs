/// <summary>
/// Creates an input-action entity flagged for a round restart and as an input action, and returns
/// it.
/// </summary>
public static class RestartRoundInputActionContextExtension {

    public static InputActionEntity CreateRestartRound(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isRestartRound = true;
        entity.isInputAction = true;
        return entity;
    }
}
