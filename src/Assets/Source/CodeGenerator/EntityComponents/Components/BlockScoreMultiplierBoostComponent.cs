/*
 * Unique game-state flag; adding it raises a Self event on its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    public class BlockScoreMultiplierBoostComponent : IComponent
    {
        
    }
}
