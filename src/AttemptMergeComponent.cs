using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Read as doAttemptMerge: the piece is checked for merges when the board resolves.
/// </summary>
[Game, FlagPrefix("do")]
public sealed class AttemptMergeComponent : IComponent {
}
