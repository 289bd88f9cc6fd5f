/*
 * Unique app flag with Self events for both its addition and its removal, so listeners hear of
 * both.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [App]
    [Unique]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public class AsyncLoadingComponent : IComponent
    {
    }
}
