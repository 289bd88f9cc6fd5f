/*
 * Has no fields either; only its presence on an entity counts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction]
[Command]
[Event(EventTarget.Any)]
public sealed class GameOverGiveUpComponent : IComponent {}
