using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set on a piece that reached the highest score.
/// </summary>
[Game]
public sealed class MaxPieceComponent : IComponent {
}
