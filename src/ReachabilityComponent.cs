/*
 * Unique app value holding the current Reachability; any listener hears its changes.
 */
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any)]
public sealed class ReachabilityComponent : Entitas.IComponent {

    public Reachability value;
}
