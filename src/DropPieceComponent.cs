/*
 * Holds an int horizontal position and the id of the current piece.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction]
[Command]
[Event(EventTarget.Any)]
public sealed class DropPieceComponent : IComponent {
    public int positionX;
    public int currentPieceId;
}
