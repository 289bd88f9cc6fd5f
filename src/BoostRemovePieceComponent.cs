/*
 * Marker component with no fields; having it on an entity is the whole signal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction]
[Command]
public sealed class BoostRemovePieceComponent : IComponent {}
