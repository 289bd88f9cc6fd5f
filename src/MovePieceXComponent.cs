/*
 * Holds a target X position; its attributes place it in the input-action and command contexts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


[InputAction]
[Command]
[Event(EventTarget.Any)]
public sealed class MovePieceXComponent : IComponent {
    public int positionX;
}
