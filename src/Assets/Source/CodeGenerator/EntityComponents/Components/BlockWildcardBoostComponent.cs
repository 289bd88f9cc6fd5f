/*
 * Unique game-state flag, raising a Self event on its entity when set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [GameState]
    [Unique]
    [Event(EventTarget.Self)]
    public class BlockWildcardBoostComponent : IComponent
    {
        
    }
}
