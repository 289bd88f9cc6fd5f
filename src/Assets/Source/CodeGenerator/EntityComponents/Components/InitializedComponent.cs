/*
 * Unique app flag whose setting raises a Self event on the app entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [App]
    [Unique]
    [Event(EventTarget.Self)]
    public class InitializedComponent : IComponent
    {
    }
}
