/*
 * Game-entity flag; adding it raises a Self event, and PieceLandedSystem reacts to it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
[Event(EventTarget.Self)]
public class LandedComponent : IComponent
{
}
