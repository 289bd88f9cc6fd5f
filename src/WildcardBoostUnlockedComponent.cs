/*
 * Unique flag set once the wildcard boost is unlocked.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class WildcardBoostUnlockedComponent  : IComponent 
{
}
