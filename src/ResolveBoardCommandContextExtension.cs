/// <summary>
/// Creates a command entity flagged to resolve the board and marked as a command.
/// </summary>
public static class ResolveBoardCommandContextExtension
{
    public static CommandEntity CreateResolveBoard(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isResolveBoard = true;
        entity.isCommand = true;
        return entity;
    }
}
