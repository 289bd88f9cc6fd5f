/*
 * Handles a drop command by marking the current piece as dropping and setting the move cooldown's
 * tick to zero. The cooldown's increase settings are kept, and the command is flagged processed so
 * the cleanup pass destroys it.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class DropPieceCommandSystem : ReactiveSystem<CommandEntity>
{
    readonly Contexts _contexts;

    public DropPieceCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.DropPiece);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.hasDropPiece;
    }

    protected override void Execute(List<CommandEntity> entities) {
        // SingleEntity expects exactly one drop command to be collected in this pass.
        var entity = entities.SingleEntity();
        
        var piece = _contexts.game.currentPieceEntity;
        piece.isDropping = true;
        
        var state = _contexts.gameState;
        var prevMoveCooldown = state.moveCooldown;
        // Only the tick changes, and increaseEvery and increases are carried over from the
        // previous value.
        state.ReplaceMoveCooldown(
            0,
            prevMoveCooldown.increaseEvery,
            prevMoveCooldown.increases
            );
        
        entity.isProcessed = true;
    }
}
