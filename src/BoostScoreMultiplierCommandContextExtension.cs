/// <summary>
/// Creates a command entity flagged as a score-multiplier boost and as a command.
/// </summary>
public static class BoostScoreMultiplierCommandContextExtension
{
    public static CommandEntity CreateBoostScoreMultiplier(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isBoostScoreMultiplier = true;
        entity.isCommand = true;
        return entity;
    }
}
