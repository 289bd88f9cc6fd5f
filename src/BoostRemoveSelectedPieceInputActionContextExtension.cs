/// <summary>
/// Creates an input-action entity that holds the x, y cell chosen for removal and is also flagged
/// as an input action.
/// </summary>
public static class BoostRemoveSelectedPieceInputActionContextExtension {
    public static InputActionEntity CreateBoostRemoveSelectedPiece(this InputActionContext context, int x, int y) {
        var entity = context.CreateEntity();
        entity.AddBoostRemoveSelectedPiece(x, y);
        entity.isInputAction = true;
        return entity;
    }
}
