/*
 * Int id with a primary entity index, which lets GetEntityWithId find entities by it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class IdComponent : Entitas.IComponent {

    [PrimaryEntityIndex]
    public int value;
}
