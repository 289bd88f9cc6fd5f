/*
 * Entitas component holding a velocity; its Self event notifies that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class VelocityComponent : IComponent
{
    public Vector3 value;
}
