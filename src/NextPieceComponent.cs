/*
 * Unique game flag marking one entity, announced to all listeners through an Any event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
[Unique]
[Event(EventTarget.Any)]
public class NextPieceComponent : IComponent
{
}
