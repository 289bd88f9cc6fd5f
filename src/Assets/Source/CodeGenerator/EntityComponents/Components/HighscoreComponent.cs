using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    /// <summary>
    /// BigInteger, matching the score type, so large values do not overflow.
    /// </summary>
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    public class HighscoreComponent : IComponent
    {
        public BigInteger value;
    }
}
