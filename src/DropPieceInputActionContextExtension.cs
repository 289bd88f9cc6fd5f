/*
 * Creates an input-action entity that records which piece id to drop and at which X position, and
 * flags it as an input action.
 */
using Entitas;

public static class DropPieceInputActionContextExtension {
    public static InputActionEntity CreateDropPiece(this InputActionContext context, int currentPieceId, int positionX) {
        var entity = context.CreateEntity();
        entity.AddDropPiece(currentPieceId, positionX);
        entity.isInputAction = true;
        return entity;
    }
}
