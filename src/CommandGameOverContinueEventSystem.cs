/*
 * Broadcasts the GameOverContinue flag on command entities to listeners, carrying no data beyond
 * the entity itself. Entities that gained the flag are collected and rechecked in Filter. For each
 * one the listener group is walked and every stored listener is called.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CommandGameOverContinueEventSystem : ReactiveSystem<CommandEntity>
{
    readonly IGroup<CommandEntity> _listeners;
    readonly List<CommandEntity>   _entityBuffer;
    readonly List<ICommandGameOverContinueListener> _listenerBuffer;

    public CommandGameOverContinueEventSystem(Contexts contexts) : base(contexts.command)
    {
        _listeners      = contexts.command.GetGroup(CommandMatcher.CommandGameOverContinueListener);
        _entityBuffer   = new List<CommandEntity>();
        _listenerBuffer = new List<ICommandGameOverContinueListener>();
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.GameOverContinue.Added());
    }

    protected override bool Filter(CommandEntity entity)
    {
        // Drops entities whose flag was cleared between collection and execution, so listeners
        // only hear about entities that are still flagged.
        return entity.isGameOverContinue;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        foreach (var e in entities)
        {
            // With no listener entities the group is empty and no calls are made for this command.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Copied so a listener may unsubscribe inside its callback without breaking the
                // enumeration below.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.commandGameOverContinueListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnGameOverContinue(e);
                }
            }
        }
    }
}
