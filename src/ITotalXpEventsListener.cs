/*
 * Listener receiving a GameStateEntity and its total XP event count as an int.
 */
using Entitas;

public interface ITotalXpEventsListener { void OnTotalXpEvents(GameStateEntity entity, int value); }
