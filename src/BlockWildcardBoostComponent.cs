/*
 * Unique flag that blocks the wildcard boost while its entity's cooldown runs.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class BlockWildcardBoostComponent  : IComponent 
{
}
