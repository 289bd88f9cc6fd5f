/*
 * Moves the current piece to the column carried by a move command, replacing its X position
 * outright rather than offsetting it, then flags the command processed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class MovePieceXCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;

    public MovePieceXCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.MovePieceX);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.hasMovePieceX;
    }

    protected override void Execute(List<CommandEntity> entities) {
        CommandEntity entity = entities.SingleEntity();

        var currentPiece = _contexts.game.currentPieceEntity;
        // The command holds an absolute target column, so a value of 3 puts the piece at X 3
        // whatever its previous X was.
        currentPiece.ReplacePositionX(entity.movePieceX.positionX);
        
        entity.isProcessed = true;
    }
}
