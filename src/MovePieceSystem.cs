/*
 * Runs on every Execute call and, while PendingMerge is 0, moves unlanded pieces down their
 * columns. Before the tutorial is complete it moves pieces only while some entity is Dropping.
 * Afterwards the move cooldown counts down one tick per call, pieces move when it reaches zero,
 * and ResetCooldown restarts it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MovePieceSystem : IExecuteSystem
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _drops;

    public MovePieceSystem(Contexts contexts)
    {
        _contexts = contexts;
        _drops = _contexts.game.GetGroup(GameMatcher.Dropping);
    }

    private static EntityService entityService => GameServices.entityService;
    
    public void Execute()
    {
        if (_contexts.gameState.hasPendingMerge && _contexts.gameState.pendingMerge.value == 0)
        {
            if (!_contexts.gameState.isTutorialComplete)
            {
                if (_drops.count > 0)
                {
                    movePieces();
                }
            }
            else
            {
                var moveCooldown = _contexts.gameState.moveCooldown;
                if (moveCooldown.tick <= 0)
                {
                    movePieces();
                    _contexts.gameState.ResetCooldown();
                }
                else
                {
                    _contexts.gameState.ReplaceMoveCooldown(moveCooldown.tick - 1, moveCooldown.increaseEvery, moveCooldown.increases);
                }
            }
        }
    }

    private void movePieces()
    {
        // Each grid list is treated as a column ordered from the bottom; entry j lands on entry
        // j-1, which was already moved earlier in this pass.
        foreach (var pieces in entityService.grid)
        {
            for (var j = 0; j < pieces.Count; j++)
            {
                move(pieces[j], getLandingPosition(pieces, j));
            }
        }
    }

    private void move(GameEntity piece, int landingPosition)
    {
        if (!piece.isLanded)
        {
            var y = piece.positionY.value;
            // A piece already on its landing row is marked landed and its id is removed from
            // movablePieces.
            if (y == landingPosition)
            {
                piece.isLanded = true;
                _contexts.gameState.movablePieces.value.Remove(piece.id.value);
                return;
            }

            // Dropping pieces jump straight to the landing row and land; others fall one row per
            // move and have their id added to movablePieces.
            if (piece.positionY.value > landingPosition)
            {
                if (piece.isDropping)
                {
                    piece.ReplacePositionY(landingPosition);
                    piece.isLanded = true;
                    _contexts.gameState.movablePieces.value.Remove(piece.id.value);
                }
                else
                {
                    piece.ReplacePositionY(piece.positionY.value - 1);
                    _contexts.gameState.movablePieces.value.Add(piece.id.value);
                }
            }
        }
    }

    private static int getLandingPosition(List<GameEntity> pieces, int y)
    {
        var lowerPiece = y == 0 ? null : pieces[y - 1];
        // A null lower piece makes the sum null, so the result falls back to row 0; e.g. a piece
        // below at row 4 gives row 5.
        return lowerPiece?.positionY.value + 1 ?? 0;
    }
}
