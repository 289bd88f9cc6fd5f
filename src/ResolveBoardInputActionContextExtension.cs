/// <summary>
/// Creates an input-action entity flagged for board resolution and as an input action, and returns
/// it.
/// </summary>
public static class ResolveBoardInputActionContextExtension {

    public static InputActionEntity CreateResolveBoard(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isResolveBoard = true;
        entity.isInputAction = true;
        return entity;
    }
}
