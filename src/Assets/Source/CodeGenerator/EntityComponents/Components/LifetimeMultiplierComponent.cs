using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    /// <summary>
    /// Unique integer; SyncUserDataSystem writes each change back to user data.
    /// </summary>
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    public class LifetimeMultiplierComponent : IComponent
    {
        public int value;
    }
}
