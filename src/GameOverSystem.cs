/*
 * Reacts when the round is flagged game over. While the lost count is below the configured
 * continues it returns at once, leaving the player a continue. Otherwise it ends the round: it
 * tracks the end, counts rounds played, and works out the score for the next round's first piece
 * and the boost that implies. Last, it marks every piece destroyed with the game-over explosion.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

public sealed class GameOverSystem : ReactiveSystem<GameStateEntity>
{
    readonly Contexts _contexts;
    /// <summary>
    /// Every game entity with a Piece component, including wildcards, which have no score.
    /// </summary>
    readonly IGroup<GameEntity> _pieces;

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    static TrackingService trackingService
    {
        get { return AppServices.trackingService; }
    }

	static EntityService entityService
	{
		get { return GameServices.entityService; }
	}

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    public GameOverSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
        _pieces = contexts.game.GetGroup(GameMatcher.Piece);
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.GameOver);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.isGameOver;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // With 1 continue configured, a lost count of 0 returns here; only a lost count of 1 or
        // more ends the round.
        var hasContinue = _contexts.gameState.lostCount.value < configService.gameConfig.continues;
        if (hasContinue)
        {
            return;
        }

        trackingService.TrackRoundEnd();

        _contexts.gameState.isRoundStarted = false;

        userDataService.roundsPlayed++;
        // The ten-rounds event fires only when the counter equals exactly 10.
        if (userDataService.roundsPlayed == 10)
        {
            trackingService.TrackTenRoundsPlayed();
        }

        // Piece count per score, in ascending order; wildcards carry no score and are left out.
        // This assumes at least one scored piece exists, or First and Last throw.
        var distribution = _pieces.AsEnumerable().Where(p => p.hasPieceScore).GroupBy(p => p.pieceScore.value).OrderBy(g => g.Key).ToDictionary(e => e.Key, e => e.Count());
        int maxValue = distribution.Last().Key;

        // Simulates merging the leftover pieces: at each score two pieces make one of the next
        // score, carrying upward. Scores {1:3, 2:1} become 2:2 after i=1, then 3:1 after i=2, so
        // maxValue grows from 2 to 3.
        for (int i = distribution.First().Key; i <= maxValue; i++)
        {
            int cntFrom, cntTo;
            distribution.TryGetValue(i, out cntFrom);
            distribution.TryGetValue(i + 1, out cntTo); // will always be zero for i == maxValue

            while (cntFrom > 1)
            {
                cntFrom -= 2;
                cntTo += 1;
            }

            if (cntTo > 0)
            {
                distribution[i + 1] = cntTo;
                // Raising maxValue keeps the loop going one more step, so a carry into a new top
                // score can carry again.
                if (i == maxValue)
                {
                    maxValue++;
                }
            }
        }

        // for next round
        int nextRoundFirstPieceScore = _pieces.AsEnumerable().Where(p => p.hasPieceScore).Max(e => e.pieceScore.value);
        // The next round starts from the larger of the highest score on the board and one below
        // the merged top score; in the example above, max(2, 3 - 1) = 2.
        nextRoundFirstPieceScore = System.Math.Max(nextRoundFirstPieceScore, maxValue - 1);
        _contexts.gameState.ReplaceNextRoundFirstPieceScore(nextRoundFirstPieceScore);
        
        // The start score minus the spawn range and the overflow setting; start 12, range 5 and
        // overflow 2 give 5. The stored boost only rises, so a smaller result leaves it as it is.
        var nextRoundBoost = nextRoundFirstPieceScore - configService.gameConfig.nextPieceSpawnRange - configService.gameConfig.spawnRangeOverflowRequiredNextRoundBoost;
        if (nextRoundBoost > _contexts.gameState.pieceScoreBoosts.value)
        {
            _contexts.gameState.ReplacePieceScoreBoosts(nextRoundBoost);
        }

        // Pieces are destroyed only after all scores have been read from them.
        explodeAllPieces();
    }

    void explodeAllPieces()
    {
        foreach (var piece in _pieces)
        {
            piece.isDestroyed = true;
            piece.isGameOverExplode = true;
        }
    }
}
