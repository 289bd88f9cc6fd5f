/*
 * Unique app flag marking pending async work; any listener hears both setting and removal.
 */
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class AsyncLoadingComponent : Entitas.IComponent {
}
