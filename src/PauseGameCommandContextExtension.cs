/// <summary>
/// Creates a command entity with a pause component that carries the silent flag, marked as a
/// command.
/// </summary>
public static class PauseGameCommandContextExtension
{
    public static CommandEntity CreatePauseGame(this CommandContext context, bool silent) {
        var entity = context.CreateEntity();
        entity.AddPauseGame(silent);
        entity.isCommand = true;
        return entity;
    }
}
