/*
 * Unique game-state integer; adding or replacing the value raises a Self event on its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    public class PieceScoreBoostsComponent : IComponent
    {
        public int value;
    }
}
