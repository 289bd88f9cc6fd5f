/// <summary>
/// Creates a command entity that is already flagged processed, so the cleanup pass destroys it.
/// </summary>
public static class ProcessedCommandContextExtension
{
    public static CommandEntity CreateProcessed(this CommandContext context) {
        var entity = context.CreateEntity();
        entity.isProcessed = true;
        entity.isCommand = true;
        return entity;
    }
}
