/*
 * Listener receiving a GameStateEntity and its new XP level as an int.
 */
using Entitas;

public interface IXpLevelListener { void OnXpLevel(GameStateEntity entity, int value); }
