/*
 * Game-entity component holding one string; adding or replacing it raises a Self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [Game]
    [Event(EventTarget.Self)]
    public class AssetComponent : IComponent
    {
        public string value;
    }
}
