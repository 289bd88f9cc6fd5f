using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Has no data; adding it requests that the previous round's pieces be cleared.
/// </summary>
[InputAction, Command]
public sealed class CleanupPreviousRoundComponent : IComponent {
}
