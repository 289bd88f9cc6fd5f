/*
 * Listener for the wildcard boost no-ad-available signal; receives only the GameStateEntity.
 */
using Entitas;

public interface IWildcardBoostNoAdAvailableListener { void OnWildcardBoostNoAdAvailable(GameStateEntity entity); }
