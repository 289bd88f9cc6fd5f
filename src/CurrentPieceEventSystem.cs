/*
 * Notifies listeners attached directly to a game entity when that entity gains the CurrentPiece
 * flag. Only the entity's own CurrentPieceListener list is called, so no listener group or entity
 * buffer is kept.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CurrentPieceEventSystem : ReactiveSystem<GameEntity>
{
    readonly List<ICurrentPieceListener> _listenerBuffer;

    public CurrentPieceEventSystem(Contexts contexts) : base(contexts.game)
    {
        _listenerBuffer = new List<ICurrentPieceListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.CurrentPiece.Added());
    }

    protected override bool Filter(GameEntity entity)
    {
        // An entity flagged without a listener component is skipped; only entities carrying their
        // own listener list are processed.
        return entity.isCurrentPiece && entity.hasCurrentPieceListener;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            // Copied per entity so callbacks can change that entity's listener list without
            // affecting this iteration.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.currentPieceListener.value);
            foreach (var listener in _listenerBuffer)
            {
                listener.OnCurrentPiece(e);
            }
        }
    }
}
