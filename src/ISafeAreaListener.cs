/*
 * Listener receiving the GameStateEntity and four int safe-area edges: top, bottom, left, right.
 */
using Entitas;

public interface ISafeAreaListener { void OnSafeArea(GameStateEntity entity, int top, int bottom, int left, int right); }
