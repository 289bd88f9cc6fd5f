/*
 * Listener receiving a GameEntity and its new velocity as a Vector3.
 */
using Entitas;
using UnityEngine;

public interface IVelocityListener { void OnVelocity(GameEntity entity, Vector3 value); }
