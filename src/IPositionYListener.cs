/*
 * Listener receiving a GameEntity and its new Y position as an int.
 */
using Entitas;

public interface IPositionYListener { void OnPositionY(GameEntity entity, int value); }
