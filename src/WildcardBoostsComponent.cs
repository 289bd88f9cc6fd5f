/*
 * Unique count of wildcard boosts, saved and restored by SyncWildcardBoostsSystem.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public class WildcardBoostsComponent  : IComponent 
{
    public int value;
}
