/*
 * Relays DropPiece actions from the input-action context to listeners, with the piece id and
 * horizontal position. Collected entities that still have DropPiece after Filter are each passed,
 * with those two fields, to every listener on every InputActionDropPieceListener entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class InputActionDropPieceEventSystem : ReactiveSystem<InputActionEntity>
{
    /// <summary>
    /// Entities holding an InputActionDropPieceListener list; the listeners in those lists are the
    /// callback targets.
    /// </summary>
    readonly IGroup<InputActionEntity> _listeners;
    readonly List<InputActionEntity>   _entityBuffer;
    readonly List<IInputActionDropPieceListener> _listenerBuffer;

    public InputActionDropPieceEventSystem(Contexts contexts) : base(contexts.inputAction)
    {
        _listeners      = contexts.inputAction.GetGroup(InputActionMatcher.InputActionDropPieceListener);
        _entityBuffer   = new List<InputActionEntity>();
        _listenerBuffer = new List<IInputActionDropPieceListener>();
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.DropPiece.Added());
    }

    protected override bool Filter(InputActionEntity entity)
    {
        // Reading dropPiece in Execute requires the component, which may be gone by the time the
        // collector is processed.
        return entity.hasDropPiece;
    }

    protected override void Execute(List<InputActionEntity> entities)
    {
        foreach (var e in entities)
        {
            // Read once per action, so currentPieceId and positionX come from the same component
            // for all listeners.
            var component = e.dropPiece;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Refilled for each listener entity, so a callback that edits a listener list does
                // not alter the loop below.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.inputActionDropPieceListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnDropPiece(e, component.currentPieceId, component.positionX);
                }
            }
        }
    }
}
