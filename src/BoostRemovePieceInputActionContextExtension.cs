/*
 * Creates a new input-action entity flagged for the remove-piece boost and also marked as an input
 * action.
 */
using Entitas;

public static class BoostRemovePieceInputActionContextExtension {
    public static InputActionEntity CreateBoostRemovePiece(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isBoostRemovePiece = true;
        entity.isInputAction = true;
        return entity;
    }
}
