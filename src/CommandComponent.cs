/// <summary>
/// Empty marker component that belongs to the Command context.
/// </summary>
[Command]
public sealed class CommandComponent : Entitas.IComponent {
}
