/*
 * Relays DropPiece commands from the command context to registered listeners, with the piece id
 * and horizontal position. The trigger collects command entities that gained DropPiece, and Filter
 * discards those that lost it before execution. Each remaining command is reported to every
 * listener on every entity in the CommandDropPieceListener group.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CommandDropPieceEventSystem : ReactiveSystem<CommandEntity>
{
    readonly IGroup<CommandEntity> _listeners;
    readonly List<CommandEntity>   _entityBuffer;
    readonly List<ICommandDropPieceListener> _listenerBuffer;

    public CommandDropPieceEventSystem(Contexts contexts) : base(contexts.command)
    {
        _listeners      = contexts.command.GetGroup(CommandMatcher.CommandDropPieceListener);
        _entityBuffer   = new List<CommandEntity>();
        _listenerBuffer = new List<ICommandDropPieceListener>();
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.DropPiece.Added());
    }

    protected override bool Filter(CommandEntity entity)
    {
        // Reading dropPiece in Execute depends on this check, because the component can be removed
        // between collection and execution.
        return entity.hasDropPiece;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.dropPiece;
            // GetEntities refills the same buffer on each pass, so no new list is allocated per
            // command.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.commandDropPieceListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // Both fields come from the component read above, so every listener gets one
                    // matching id and position pair.
                    listener.OnDropPiece(e, component.currentPieceId, component.positionX);
                }
            }
        }
    }
}
