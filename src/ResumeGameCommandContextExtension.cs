/// <summary>
/// Creates a command entity flagged to resume the game and marked as a command.
/// </summary>
public static class ResumeGameCommandContextExtension
{
    public static CommandEntity CreateResumeGame(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isResumeGame = true;
        entity.isCommand = true;
        return entity;
    }
}
