/*
 * Notifies cascade listeners whenever a Cascade component is added to a game-state entity, and
 * passes along the component's value. Collected entities are rechecked by Filter, then each one is
 * broadcast to every listener held by the listener group's entities.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CascadeEventSystem : ReactiveSystem<GameStateEntity>
{
    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity>   _entityBuffer;
    readonly List<ICascadeListener> _listenerBuffer;

    public CascadeEventSystem(Contexts contexts) : base(contexts.gameState)
    {
        _listeners      = contexts.gameState.GetGroup(GameStateMatcher.CascadeListener);
        _entityBuffer   = new List<GameStateEntity>();
        _listenerBuffer = new List<ICascadeListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.Cascade.Added());
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // The component may have been removed after collection, and reading e.cascade below needs
        // it present.
        return entity.hasCascade;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        foreach (var e in entities)
        {
            // Read once per triggering entity, so every listener for that entity receives the
            // value read here.
            var component = e.cascade;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // The copy shields the loop from listeners that change a listener list while being
                // called.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.cascadeListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnCascade(e, component.value);
                }
            }
        }
    }
}
