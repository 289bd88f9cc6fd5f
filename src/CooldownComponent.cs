/*
 * Countdown on a game-state entity; listeners on that entity hear each new value.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Event(EventTarget.Self, EventType.Added, 10)]
public sealed class CooldownComponent : Entitas.IComponent
{
    public int value;
    public int startValue;
    public bool autoDestroy;
}
