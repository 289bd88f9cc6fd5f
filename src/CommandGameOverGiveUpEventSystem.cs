/*
 * Tells registered listeners when a command entity receives the GameOverGiveUp flag. Adding the
 * flag feeds the collector, and Filter keeps only entities still flagged. Execute then fans each
 * entity out to all listeners held by entities in the CommandGameOverGiveUpListener group.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CommandGameOverGiveUpEventSystem : ReactiveSystem<CommandEntity>
{
    /// <summary>
    /// Group membership follows listener components as they are added or removed, so the current
    /// members are read on each pass.
    /// </summary>
    readonly IGroup<CommandEntity> _listeners;
    readonly List<CommandEntity>   _entityBuffer;
    readonly List<ICommandGameOverGiveUpListener> _listenerBuffer;

    public CommandGameOverGiveUpEventSystem(Contexts contexts) : base(contexts.command)
    {
        _listeners      = contexts.command.GetGroup(CommandMatcher.CommandGameOverGiveUpListener);
        _entityBuffer   = new List<CommandEntity>();
        _listenerBuffer = new List<ICommandGameOverGiveUpListener>();
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.GameOverGiveUp.Added());
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isGameOverGiveUp;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Each listener entity's list is copied before calling, so a listener
                // unsubscribing inside OnGameOverGiveUp does not disturb this loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.commandGameOverGiveUpListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnGameOverGiveUp(e);
                }
            }
        }
    }
}
