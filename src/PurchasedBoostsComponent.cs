/*
 * A unique gameState int; Event(Any) notifies every PurchasedBoosts listener, wherever registered.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class PurchasedBoostsComponent : IComponent {

    public int value;
}
