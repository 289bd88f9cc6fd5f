/*
 * Entitas component holding a scale; its Self event notifies that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class ScaleComponent : IComponent
{
    public Vector3 value;
}
