/*
 * Unique app component holding one string; setting or replacing it raises a Self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [App]
    [Unique]
    [Event(EventTarget.Self)]
    public class ErrorComponent : IComponent
    {
        public string value;
    }
}
