/// <summary>
/// Forwards each MovePieceX component added in the inputAction context, along with its positionX,
/// to listeners registered on listener entities. The collector gathers entities when the component
/// is added. Filter skips entities that have since lost it. Execute passes every collected entity
/// to each listener of each listener entity, in collection order.
/// </summary>
public sealed class InputActionMovePieceXEventSystem : Entitas.ReactiveSystem<InputActionEntity> {

    readonly Entitas.IGroup<InputActionEntity> _listeners;
    readonly System.Collections.Generic.List<InputActionEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IInputActionMovePieceXListener> _listenerBuffer;

    public InputActionMovePieceXEventSystem(Contexts contexts) : base(contexts.inputAction) {
        // The group holds entities carrying a MovePieceX listener list; all of them receive each
        // event, whichever entity raised it.
        _listeners = contexts.inputAction.GetGroup(InputActionMatcher.InputActionMovePieceXListener);
        _entityBuffer = new System.Collections.Generic.List<InputActionEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IInputActionMovePieceXListener>();
    }

    protected override Entitas.ICollector<InputActionEntity> GetTrigger(Entitas.IContext<InputActionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(InputActionMatcher.MovePieceX));
    }

    protected override bool Filter(InputActionEntity entity) {
        // Entities whose MovePieceX was removed after triggering are dropped here, so e.movePieceX
        // below always exists.
        return entity.hasMovePieceX;
    }

    protected override void Execute(System.Collections.Generic.List<InputActionEntity> entities) {
        foreach (var e in entities) {
            // The component is looked up once per triggering entity and shared by every listener
            // call for that entity.
            var component = e.movePieceX;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The snapshot lets listeners register or unregister during OnMovePieceX without
                // disturbing this loop.
                _listenerBuffer.AddRange(listenerEntity.inputActionMovePieceXListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnMovePieceX(e, component.positionX);
                }
            }
        }
    }
}
