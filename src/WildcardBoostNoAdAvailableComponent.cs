/*
 * One-shot flag raised when no rewarded video plays; cleanup destroys its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)][Cleanup(CleanupMode.DestroyEntity)]
public sealed class WildcardBoostNoAdAvailableComponent  : IComponent 
{
}
