/*
 * Carries self and other ints for one collision; cleanup removes the component.
 */
using Entitas.CodeGeneration.Attributes;

[Cleanup(CleanupMode.RemoveComponent)]
public sealed class CollisionProxyComponent : Entitas.IComponent {

    public int self;
    public int other;
}
