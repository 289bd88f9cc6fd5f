/*
 * Unique flag recording that the wildcard boost info has been shown.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public class WildcardBoostInfoSeenComponent  : IComponent 
{
}
