using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Rounds lost this game; compared with the allowed continues.
/// </summary>
[GameState, Unique]
public sealed class LostCountComponent : IComponent {

    public int value;
}
