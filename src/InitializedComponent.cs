/*
 * Unique app flag; any-listeners hear it at priority -10.
 */
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any, priority: -10)]
public sealed class InitializedComponent : Entitas.IComponent {
}
