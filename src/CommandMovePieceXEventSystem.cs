/*
 * Pushes MovePieceX commands to listeners along with the target horizontal position. Command
 * entities that gained the component are collected and confirmed by Filter. Each listener on each
 * CommandMovePieceXListener entity is then called with the entity and its positionX.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CommandMovePieceXEventSystem : ReactiveSystem<CommandEntity>
{
    readonly IGroup<CommandEntity> _listeners;
    readonly List<CommandEntity>   _entityBuffer;
    readonly List<ICommandMovePieceXListener> _listenerBuffer;

    public CommandMovePieceXEventSystem(Contexts contexts) : base(contexts.command)
    {
        _listeners      = contexts.command.GetGroup(CommandMatcher.CommandMovePieceXListener);
        _entityBuffer   = new List<CommandEntity>();
        _listenerBuffer = new List<ICommandMovePieceXListener>();
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.MovePieceX.Added());
    }

    protected override bool Filter(CommandEntity entity)
    {
        // Skips commands whose MovePieceX was removed after collection, since Execute reads
        // movePieceX.
        return entity.hasMovePieceX;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        foreach (var e in entities)
        {
            // Fetched once outside the listener loops instead of once per call.
            var component = e.movePieceX;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.commandMovePieceXListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // Calls scale as commands × listener entities × listeners; one command with
                    // two listener entities of one listener each gives two calls.
                    listener.OnMovePieceX(e, component.positionX);
                }
            }
        }
    }
}
