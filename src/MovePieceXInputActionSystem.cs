/*
 * Converts one horizontal move request into a move command when the path to the target X is open.
 * validate first requires a current piece, exactly one request, an unpaused game, no pending piece
 * selection and a piece that is not dropping. It then scans every column between the piece and the
 * target.
 */
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Entitas;

public sealed class MovePieceXInputActionSystem : AbstractInputActionSystem {
    public MovePieceXInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.MovePieceX);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.hasMovePieceX;
    }

    protected override bool validate(List<InputActionEntity> entities) {

        if (_contexts.game.isCurrentPiece && entities.Count == 1 && !_contexts.gameState.hasGamePaused && !_contexts.gameState.isRequestSelectPiece) {
            var piece = _contexts.game.currentPieceEntity;

            if (!piece.isDropping) {
                var currentX = piece.positionX.value;
                var moveTo = entities.SingleEntity().movePieceX.positionX;
                var relative = moveTo - currentX;
                // dir is the sign of the step. Moving from X 2 to X 5 gives relative 3 and dir 1,
                // while a request for the current X returns true without any scan.
                var dir = 0;

                if (relative < 0) {
                    dir = -1;
                } else if (relative > 0) {
                    dir = 1;
                } else {
                    return true;
                }

                var pieceY = piece.positionY.value;

                // The loop includes the target because it stops at moveTo + dir. From 2 to 5 it
                // checks 3, 4 and 5 and stops at 6; from 4 to 1 it checks 3, 2 and 1 and stops at
                // 0.
                for (var x = currentX + dir; x != moveTo + dir; x += dir) {
                    var target = _contexts.game.GetPiecesWithPositionX(x).Last();
                    var targetY = target?.positionY.value;

                    // A column blocks the move when its piece's Y is equal to or greater than the
                    // moving piece's Y, and one blocked column rejects the whole move.
                    if (targetY != null && targetY >= pieceY) {
                        return false;
                    }
                }

                return true;
            }
        }

        return false;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateMovePieceX(entities.SingleEntity().movePieceX.positionX);
    }
}
