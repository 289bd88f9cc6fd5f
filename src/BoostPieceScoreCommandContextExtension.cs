/// <summary>
/// Creates a command entity flagged both as a piece-score boost and as a command.
/// </summary>
public static class BoostPieceScoreCommandContextExtension
{
    public static CommandEntity CreateBoostPieceScore(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isBoostPieceScore = true;
        entity.isCommand = true;
        return entity;
    }
}
