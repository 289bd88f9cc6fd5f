/*
 * Creates an input-action entity holding the requested target X and also flags it as an input
 * action.
 */
using Entitas;

public static class MovePieceXInputActionContextExtension {
    public static InputActionEntity CreateMovePieceX(this InputActionContext context, int positionX) {
        var entity = context.CreateEntity();
        entity.AddMovePieceX(positionX);
        entity.isInputAction = true;
        return entity;
    }
}
