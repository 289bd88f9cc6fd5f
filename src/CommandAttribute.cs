/// <summary>
/// Declares the "Command" context name through the base attribute constructor.
/// </summary>
public sealed class CommandAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public CommandAttribute() : base("Command") {
    }
}
