/*
 * Once PendingMerge is set to zero, drops every non-current piece in a column onto the entry below
 * it in that column and flags each moved piece so it tries to merge again. Pieces are visited in
 * ascending row order, so a lower piece has already been moved before the piece above it computes
 * its landing row. If no piece moves, a ResolveBoard entity is created in the input-action context
 * instead.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

public sealed class MoveMergedPiecesSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;
    /// <summary>
    /// Pieces or wildcard pieces that have both grid coordinates, excluding the current piece.
    /// </summary>
    private readonly IGroup<GameEntity> _pieces;

    public MoveMergedPiecesSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
        _pieces = contexts.game.GetGroup(GameMatcher
            .AllOf(GameMatcher.PositionX, GameMatcher.PositionY)
            .AnyOf(GameMatcher.Piece, GameMatcher.WildcardPiece)
            .NoneOf(GameMatcher.CurrentPiece)
        );
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.PendingMerge);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // Only a PendingMerge value of exactly 0 passes; any other value is ignored.
        return entity.hasPendingMerge && entity.pendingMerge.value == 0;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        var movingMergedPieces = false;

        foreach (var piece in _pieces.AsEnumerable().OrderBy(p => p.positionY.value))
        {
            var initialY = piece.positionY.value;
            var pieces = _contexts.game.GetPiecesWithPositionX(piece.positionX.value);
            var index = pieces.IndexOf(piece);
            // The landing row is one above the previous entry in the column list, or row 0 for the
            // first entry or a piece not found in the list; e.g. an entry below at row 2 gives row
            // 3.
            var landingPositionY = index <= 0 ? 0 : pieces[index - 1].positionY.value + 1;

            // Pieces on row 0 never move, and a move also needs the landing cell to hold no
            // entity.
            if (initialY > 0 &&
                _contexts.game.GetEntityWithPosition(piece.positionX.value, landingPositionY) == null)
            {
                piece.ReplacePositionY(landingPositionY);
                piece.isMovedBecauseOfMerge = true;
                piece.doAttemptMerge = true;
                movingMergedPieces = true;
            }
        }

        if (!movingMergedPieces)
        {
            _contexts.inputAction.CreateResolveBoard();
        }
    }
}
