/*
 * When a game entity gains Landed, clears its current-piece and dropping flags and asks it to
 * attempt a merge.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceLandedSystem : ReactiveSystem<GameEntity>
{
    public PieceLandedSystem(Contexts contexts) : base(contexts.game)
    {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Landed);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Landed may be removed again before execution, so entities that are no longer landed are
        // skipped.
        return entity.isLanded;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var piece in entities)
        {
            piece.isCurrentPiece = false;
            piece.isDropping = false;
            piece.doAttemptMerge = true;
        }
    }
}
