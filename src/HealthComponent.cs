/*
 * Entity health amount; each change fires an event to listeners on that entity.
 */
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self)]
public sealed class HealthComponent : Entitas.IComponent
{
    public int value;
}
