/// <summary>
/// Creates an input-action entity that carries a pause request with the given silent value, flags
/// it as an input action, and returns it.
/// </summary>
public static class PauseGameInputActionContextExtension {

    public static InputActionEntity CreatePauseGame(this InputActionContext context, System.Boolean silent) {
        var entity = context.CreateEntity();
        entity.AddPauseGame(silent);
        entity.isInputAction = true;
        return entity;
    }
}
