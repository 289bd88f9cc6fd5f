/// <summary>
/// Creates a new entity in the input-action context, sets both the cleanup-previous-round flag and
/// the input-action flag on it, and returns it.
/// </summary>
public static class CleanupPreviousRoundInputActionContextExtension {

    public static InputActionEntity CreateCleanupPreviousRound(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isCleanupPreviousRound = true;
        entity.isInputAction = true;
        return entity;
    }
}
