/*
 * Listener receiving a GameStateEntity and its purchased-boost count as an int.
 */
using Entitas;

public interface IPurchasedBoostsListener { void OnPurchasedBoosts(GameStateEntity entity, int value); }
