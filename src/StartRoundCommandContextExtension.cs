/// <summary>
/// Creates a command entity flagged to start a round and marked as a command.
/// </summary>
public static class StartRoundCommandContextExtension
{
    public static CommandEntity CreateStartRound(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isStartRound = true;
        entity.isCommand = true;
        return entity;
    }
}
