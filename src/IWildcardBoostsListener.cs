/*
 * Listener receiving a GameStateEntity and its wildcard boost count as an int.
 */
using Entitas;

public interface IWildcardBoostsListener { void OnWildcardBoosts(GameStateEntity entity, int value); }
