/*
 * Damage request whose damage and target ApplyDamageSystem reads; cleanup removes it afterwards.
 */
using Entitas.CodeGeneration.Attributes;

[Cleanup(CleanupMode.RemoveComponent)]
public sealed class DamageProxyComponent : Entitas.IComponent
{
    public int damage;
    public int target;
    public int source;
}
