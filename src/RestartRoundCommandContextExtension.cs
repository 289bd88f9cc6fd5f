/// <summary>
/// Creates a command entity flagged to restart the round and marked as a command.
/// </summary>
public static class RestartRoundCommandContextExtension
{
    public static CommandEntity CreateRestartRound(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isRestartRound = true;
        entity.isCommand = true;
        return entity;
    }
}
