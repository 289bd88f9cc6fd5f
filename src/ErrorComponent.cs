/*
 * App-context error string; any listener is notified when it is set.
 */
using Entitas.CodeGeneration.Attributes;

[App, Event(EventTarget.Any)]
public sealed class ErrorComponent : Entitas.IComponent {

    public string value;
}
