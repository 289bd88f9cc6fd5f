/*
 * Unique game-state component holding a current and a start integer plus an autoDestroy flag, with
 * a Self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    public class CooldownComponent : IComponent
    {
        public int value;
        public int startValue;
        public bool autoDestroy;
    }
}
