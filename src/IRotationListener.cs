/*
 * Listener receiving a GameEntity and its new rotation as a UnityEngine Quaternion.
 */
using Entitas;
using UnityEngine;

public interface IRotationListener { void OnRotation(GameEntity entity, Quaternion value); }
