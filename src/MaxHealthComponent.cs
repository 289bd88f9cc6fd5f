/// <summary>
/// Holds a single int maximum health value on an entity.
/// </summary>
public sealed class MaxHealthComponent : Entitas.IComponent
{
    public int value;
}
