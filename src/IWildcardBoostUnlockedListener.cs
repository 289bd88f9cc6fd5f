/*
 * Listener for the wildcard boost unlocked signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface IWildcardBoostUnlockedListener { void OnWildcardBoostUnlocked(GameStateEntity entity); }
