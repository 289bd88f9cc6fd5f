/*
 * Entitas component holding one string; its Any event notifies listeners whichever entity changes
 * it.
 */
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Any)]
public sealed class AssetComponent : Entitas.IComponent
{
    public string value;
}
