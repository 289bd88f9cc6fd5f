/*
 * Unique game-state integer raising an Any event, which SyncUserDataSystem listens to in order to
 * store it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public class LifetimeMultiplierComponent : IComponent
{
    public int value;
}
