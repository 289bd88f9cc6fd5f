/*
 * Broadcasts the PurchasedBoosts value across the gameState context. When an entity gains the
 * component and still has it at Execute, its value is read once. It is then passed, with the
 * entity, to every listener on every entity in the PurchasedBoostsListener group. The group and
 * the reusable buffers are set up once in the constructor.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PurchasedBoostsEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPurchasedBoostsListener> _listenerBuffer;

    public PurchasedBoostsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PurchasedBoostsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPurchasedBoostsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PurchasedBoosts.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // This rechecks the component, because the collector may hold entities that lost it after
        // collection.
        return entity.hasPurchasedBoosts;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.purchasedBoosts;
            // The group is copied into _entityBuffer for each changed entity, so callbacks that
            // create or destroy listener entities do not break this loop.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are iterated from a copy for the same reason, guarding against edits
                // to this entity's list.
                _listenerBuffer.AddRange(listenerEntity.purchasedBoostsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPurchasedBoosts(e, component.value);
                }
            }
        }
    }
}
