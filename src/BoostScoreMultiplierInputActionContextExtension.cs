/// <summary>
/// Creates a new entity in the input-action context, sets both the score-multiplier boost flag and
/// the input-action flag on it, and returns it.
/// </summary>
public static class BoostScoreMultiplierInputActionContextExtension {

    public static InputActionEntity CreateBoostScoreMultiplier(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isBoostScoreMultiplier = true;
        entity.isInputAction = true;
        return entity;
    }
}
