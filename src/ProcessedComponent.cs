/*
 * Marks input actions and commands as processed; cleanup removes the flag again.
 */
using Entitas.CodeGeneration.Attributes;

[InputAction, Command, Cleanup(CleanupMode.RemoveComponent)]
public sealed class ProcessedComponent : Entitas.IComponent {
}
