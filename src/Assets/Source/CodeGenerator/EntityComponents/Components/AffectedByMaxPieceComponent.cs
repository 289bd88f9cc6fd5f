using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    /// <summary>
    /// Flag component; its Self event notifies listeners on the same entity.
    /// </summary>
    [Game]
    [Event(EventTarget.Self)]
    public class AffectedByMaxPieceComponent : IComponent
    {
        
    }
}
