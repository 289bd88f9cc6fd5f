/// <summary>
/// Creates an input-action entity flagged for starting a round and as an input action, and returns
/// it.
/// </summary>
public static class StartRoundInputActionContextExtension {

    public static InputActionEntity CreateStartRound(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isStartRound = true;
        entity.isInputAction = true;
        return entity;
    }
}
