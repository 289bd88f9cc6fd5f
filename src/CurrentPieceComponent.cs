/*
 * Unique game flag, so at most one entity carries it, with a Self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
[Unique]
[Event(EventTarget.Self)]
public class CurrentPieceComponent : IComponent
{
}
