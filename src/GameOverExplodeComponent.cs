using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set on the pieces that explode when the game is over.
/// </summary>
[Game]
public sealed class GameOverExplodeComponent : IComponent {
}
