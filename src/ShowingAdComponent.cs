using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set while an ad is on screen; cleared by destroying its entity.
/// </summary>
[GameState, Unique]
public sealed class ShowingAdComponent : IComponent {
}
