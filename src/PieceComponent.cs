using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Marks a board piece, including the current, next and wildcard pieces.
/// </summary>
[Game]
public sealed class PieceComponent : IComponent {
}
