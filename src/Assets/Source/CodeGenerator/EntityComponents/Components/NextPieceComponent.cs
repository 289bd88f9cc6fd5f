using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    /// <summary>
    /// Unique flag; SpawnNextPieceSystem creates a new one only when none exists.
    /// </summary>
    [Game]
    [Unique]
    [Event(EventTarget.Self)]
    public class NextPieceComponent : IComponent
    {
    }
}
