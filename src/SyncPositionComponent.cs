/*
 * Entitas component holding an ISyncPosition reference, with no event attribute.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public class SyncPositionComponent : IComponent
{
    public ISyncPosition value;
}
