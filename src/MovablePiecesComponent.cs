using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Ids of the pieces that can still fall.
/// </summary>
[GameState, Unique]
public sealed class MovablePiecesComponent : IComponent {

    public HashSet<int> value;
}
