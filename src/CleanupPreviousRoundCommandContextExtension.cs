/// <summary>
/// Creates a command entity flagged for cleanup of the previous round and marked as a command.
/// </summary>
public static class CleanupPreviousRoundCommandContextExtension
{
    public static CommandEntity CreateCleanupPreviousRound(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isCleanupPreviousRound = true;
        entity.isCommand = true;
        return entity;
    }
}
