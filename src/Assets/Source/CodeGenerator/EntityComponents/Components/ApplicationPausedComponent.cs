using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    /// <summary>
    /// Unique app component whose bool value is carried in its Self event.
    /// </summary>
    [App]
    [Unique]
    [Event(EventTarget.Self)]
    public class ApplicationPausedComponent : IComponent
    {
        public bool value;
    }
}
