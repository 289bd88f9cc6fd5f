/*
 * Listener receiving a GameEntity and its new scale as a Vector3.
 */
using Entitas;
using UnityEngine;

public interface IScaleListener { void OnScale(GameEntity entity, Vector3 value); }
