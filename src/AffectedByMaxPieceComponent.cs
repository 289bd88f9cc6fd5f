/*
 * Empty flag component for game entities; adding it raises a Self event on that entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
[Event(EventTarget.Self)]
public class AffectedByMaxPieceComponent : IComponent
{

}
