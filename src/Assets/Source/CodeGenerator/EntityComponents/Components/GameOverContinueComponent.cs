/*
 * Unique flag shared by the command and input-action contexts, raising a Self event when set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [Command]
    [InputAction]
    [Unique]
    [Event(EventTarget.Self)]
    public class GameOverContinueComponent : IComponent
    {
    }
}
