/// <summary>
/// Creates a new entity in the input-action context, sets both the piece-score boost flag and the
/// input-action flag on it, and returns it.
/// </summary>
public static class BoostPieceScoreInputActionContextExtension {

    public static InputActionEntity CreateBoostPieceScore(this InputActionContext context) {
        var entity = context.CreateEntity();
        entity.isBoostPieceScore = true;
        entity.isInputAction = true;
        return entity;
    }
}
