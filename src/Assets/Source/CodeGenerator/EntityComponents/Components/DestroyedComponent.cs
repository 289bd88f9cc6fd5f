/*
 * Flag component shared by the game and game-state contexts; setting it raises a Self event on
 * that entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Assets.Source.CodeGenerator.EntityComponents.Components
{
    [Game]
    [GameState]
    [Event(EventTarget.Self)]
    public class DestroyedComponent : IComponent
    {
    }
}
