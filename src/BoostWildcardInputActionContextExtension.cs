/*
 * Creates a new input-action entity flagged for the wildcard boost and also marked as an input
 * action.
 */
using Entitas;

public static class BoostWildcardInputActionContextExtension {
    public static InputActionEntity CreateBoostWildcard(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isBoostWildcard = true;
        entity.isInputAction = true;
        return entity;
    }
}
