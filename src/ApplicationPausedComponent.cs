using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique app component whose bool value is carried in its Any event.
/// </summary>
[App]
[Unique]
[Event(EventTarget.Any)]
public class ApplicationPausedComponent : IComponent
{
    public bool value;
}
