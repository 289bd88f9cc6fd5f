/*
 * Broadcasts the GameOverContinue flag on input-action entities to registered listeners. Entities
 * gaining the flag are collected, and Filter removes any whose flag is already gone. Each
 * remaining entity is handed to every listener of every entity in the
 * InputActionGameOverContinueListener group.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class InputActionGameOverContinueEventSystem : ReactiveSystem<InputActionEntity>
{
    /// <summary>
    /// Live set of listener entities, read through _entityBuffer each time it is walked.
    /// </summary>
    readonly IGroup<InputActionEntity> _listeners;
    readonly List<InputActionEntity>   _entityBuffer;
    readonly List<IInputActionGameOverContinueListener> _listenerBuffer;

    public InputActionGameOverContinueEventSystem(Contexts contexts) : base(contexts.inputAction)
    {
        _listeners      = contexts.inputAction.GetGroup(InputActionMatcher.InputActionGameOverContinueListener);
        _entityBuffer   = new List<InputActionEntity>();
        _listenerBuffer = new List<IInputActionGameOverContinueListener>();
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.GameOverContinue.Added());
    }

    protected override bool Filter(InputActionEntity entity)
    {
        // Keeps only entities still flagged, so a flag cleared before execution produces no calls.
        return entity.isGameOverContinue;
    }

    protected override void Execute(List<InputActionEntity> entities)
    {
        foreach (var e in entities)
        {
            // Two flagged entities and one listener entity with three listeners give six calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Clearing before AddRange keeps listeners from a previous listener entity out of
                // this round.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.inputActionGameOverContinueListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnGameOverContinue(e);
                }
            }
        }
    }
}
