using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells only the listeners on the entity that holds AffectedByMaxPiece.
/// </summary>
public sealed class AffectedByMaxPieceEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IAffectedByMaxPieceListener> _listenerBuffer;

    public AffectedByMaxPieceEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IAffectedByMaxPieceListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.AffectedByMaxPiece.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isAffectedByMaxPiece && entity.hasAffectedByMaxPieceListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.affectedByMaxPieceListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAffectedByMaxPiece(e);
            }
        }
    }
}
