/*
 * Unique game-state flag whose setting raises a Self event on the game-state entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    public class PieceScoreBoostNoAdAvailableComponent : IComponent
    {
        
    }
}
