using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Has no data; adding it requests the piece score boost.
/// </summary>
[InputAction, Command]
public sealed class BoostPieceScoreComponent : IComponent {
}
