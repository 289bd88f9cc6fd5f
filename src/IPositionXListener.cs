/*
 * Listener receiving a GameEntity and its new X position as an int.
 */
using Entitas;

public interface IPositionXListener { void OnPositionX(GameEntity entity, int value); }
