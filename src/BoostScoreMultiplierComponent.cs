using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Has no data; adding it requests the score multiplier boost.
/// </summary>
[InputAction, Command]
public sealed class BoostScoreMultiplierComponent : IComponent {
}
