/*
 * Carries two plain int coordinates, x and y, with no range checks.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction]
[Command]
public sealed class BoostRemoveSelectedPieceComponent : IComponent {
    public int x;
    public int y;
}
