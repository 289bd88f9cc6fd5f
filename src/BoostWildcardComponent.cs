/*
 * Empty marker component; only its presence on an entity carries meaning.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction]
[Command]
public sealed class BoostWildcardComponent: IComponent {
}
