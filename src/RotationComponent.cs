/*
 * Entitas component holding a rotation; its Self event notifies that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class RotationComponent : IComponent
{
    public Quaternion value;
}
