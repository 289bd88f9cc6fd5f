/*
 * Command and input-action component carrying a piece id and a column; the id is indexed so
 * entities can be looked up by it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [Command]
    [InputAction]
    [Event(EventTarget.Self)]
    public class DropPieceComponent : IComponent
    {
        [EntityIndex]
        public int currentPieceId;
        public int positionX;
    }
}
