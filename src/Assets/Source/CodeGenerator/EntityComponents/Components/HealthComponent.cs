/*
 * Game-entity integer component; adding or replacing the value raises a Self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [Game]
    [Event(EventTarget.Self)]
    public class HealthComponent : IComponent
    {
        public int value;
    }
}
