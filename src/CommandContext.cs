/// <summary>
/// Entitas context for command entities, built from the lookup tables.
/// </summary>
public sealed class CommandContext : Entitas.Context<CommandEntity> {

    /// <summary>
    /// Entity creation indices start at zero.
    /// </summary>
    public CommandContext() : base(CommandComponentsLookup.TotalComponents, 0, new Entitas.ContextInfo("Command", CommandComponentsLookup.componentNames, CommandComponentsLookup.componentTypes), (entity) => new Entitas.SafeAERC(entity)) {
    }
}
