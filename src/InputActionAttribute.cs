/// <summary>
/// Declares the context attribute that assigns components to the context named "InputAction" for
/// code generation.
/// </summary>
public sealed class InputActionAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public InputActionAttribute() : base("InputAction") {}
}
