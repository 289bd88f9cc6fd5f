/// <summary>
/// Holds a single int damage value on an entity.
/// </summary>
public sealed class DamageComponent : Entitas.IComponent
{
    public int value;
}
