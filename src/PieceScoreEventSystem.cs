/// <summary>
/// Delivers PieceScore values only to listeners attached to the scored entity itself. No listener
/// group is used. The collector gathers entities gaining PieceScore. Filter requires both the score
/// and a listener list on that same entity. Execute calls OnPieceScore on each of that entity's own
/// listeners.
/// </summary>
public sealed class PieceScoreEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly System.Collections.Generic.List<IPieceScoreListener> _listenerBuffer;

    public PieceScoreEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IPieceScoreListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.PieceScore));
    }

    protected override bool Filter(GameEntity entity) {
        // Entities scored without their own listener list are dropped, so no other entity hears
        // this event.
        return entity.hasPieceScore && entity.hasPieceScoreListener;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.pieceScore;
            _listenerBuffer.Clear();
            // The list is snapshotted so callbacks may modify it safely during iteration.
            _listenerBuffer.AddRange(e.pieceScoreListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPieceScore(e, component.value);
            }
        }
    }
}
