/// <summary>
/// Creates an input-action entity flagged as processed and as an input action, and returns it.
/// </summary>
public static class ProcessedInputActionContextExtension {

    public static InputActionEntity CreateProcessed(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isProcessed = true;
        entity.isInputAction = true;
        return entity;
    }
}
