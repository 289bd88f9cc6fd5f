/*
 * Has no fields; adding it to an entity is the entire message.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction]
[Command]
[Event(EventTarget.Any)]
public sealed class GameOverContinueComponent : IComponent {}
