/*
 * Converts one player drop request into a drop command when the game state permits it. The
 * collector gathers entities that gain DropPiece, and validate reads the game and game-state
 * contexts. createCommands then copies the request's piece id and X position into the command
 * context.
 */
using System.Collections.Generic;
using System.Numerics;
using Entitas;

public sealed class DropPieceInputActionSystem : AbstractInputActionSystem {
    public DropPieceInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.DropPiece);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.hasDropPiece;
    }

    protected override bool validate(List<InputActionEntity> entities) {
        // Count is tested before SingleEntity, so the single read only happens with exactly one
        // entity. A request at X 3 for a piece sitting at X 4 fails. A pending boost blocks the
        // drop only when its value is not 0.
        return _contexts.game.isCurrentPiece
               && entities.Count == 1
               && _contexts.game.currentPieceEntity.positionX.value == entities.SingleEntity().dropPiece.positionX
               && !_contexts.gameState.hasGamePaused
               && !(_contexts.gameState.hasPendingBoostActivate && _contexts.gameState.pendingBoostActivate.value != 0)
               && !_contexts.gameState.isRequestSelectPiece;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        var evt = entities.SingleEntity().dropPiece;
        _contexts.command.CreateDropPiece(evt.currentPieceId, evt.positionX);
    }
}
