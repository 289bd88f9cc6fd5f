/*
 * Per-entity list of IRemovePieceBoostInfoSeenListener objects, marked DontGenerate(false), so no
 * component index is generated.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

[DontGenerate(false)]
public sealed class RemovePieceBoostInfoSeenListenerComponent : IComponent {

    public List<IRemovePieceBoostInfoSeenListener> value;
}
