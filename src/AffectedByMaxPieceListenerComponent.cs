/*
 * Component that stores a list of IAffectedByMaxPieceListener objects on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

[DontGenerate(false)]
public sealed class AffectedByMaxPieceListenerComponent : IComponent {

    public List<IAffectedByMaxPieceListener> value;
}
