using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Listened to on the entity itself at priority 150, then the entity is destroyed by cleanup.
/// HealthSystem sets it.
/// </summary>
[Game, GameState, Event(EventTarget.Self, priority: 150), Cleanup(CleanupMode.DestroyEntity)]
public sealed class DestroyedComponent : Entitas.IComponent {
}
