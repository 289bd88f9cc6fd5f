/*
 * Listener for the wildcard boost info-seen signal; it receives only the GameStateEntity.
 */
using Entitas;

public interface IWildcardBoostInfoSeenListener { void OnWildcardBoostInfoSeen(GameStateEntity entity); }
