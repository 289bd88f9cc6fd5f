/*
 * Non-unique command and input-action component carrying one column position, with a Self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [Command]
    [InputAction]
    [Event(EventTarget.Self)]
    public class MovePieceXComponent : IComponent
    {
        public int positionX;
    }
}
