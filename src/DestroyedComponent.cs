using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Listened to on the entity itself at priority 150, then removed again by cleanup. HealthSystem
/// sets it.
/// </summary>
[Game, GameState, Event(EventTarget.Self, priority: 150), Cleanup(CleanupMode.RemoveComponent)]
public sealed class DestroyedComponent : Entitas.IComponent {
}
