/*
 * Unique game-state component with a silent flag; Self events fire both when it is added and when
 * it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public class GamePausedComponent : IComponent
    {
        public bool silent;
    }
}
