/// <summary>
/// Empty marker component that belongs to the InputAction context.
/// </summary>
[InputAction]
public sealed class InputActionComponent : Entitas.IComponent {
}
