/*
 * Creates piece entities in the game context and picks the score of each new piece. While the
 * tutorial round runs, a new current or next piece takes its score from a fixed sequence.
 * Otherwise getAScoreThatFitsWell chooses it, either copying the top score of a column or falling
 * back to a random score. The class also destroys pieces by score, finds a cell's neighbours for
 * the PieceConnection structs, and caches a list of pieces per column. Config, user data and the
 * game random service are read through AppServices, so the early services must exist before any
 * method here is called.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

public class EntityService
{
    private readonly Contexts _contexts;
    private List<GameEntity>[] _grid;

    public EntityService(Contexts contexts)
    {
        _contexts = contexts;
    }

    private static RandomService gameRandomService { get { return AppServices.gameRandomService; } }
    private static ConfigService configService { get { return AppServices.configService; } }
    private static UserDataService userDataService { get { return AppServices.userDataService; } }

    public List<GameEntity>[] grid
    {
        get
        {
            // The array is built once, on first use, and never rebuilt, so its length follows
            // board.x at that moment. Each slot holds the list the PiecePositionX index returns
            // for that column.
            if (_grid == null)
            {
                _grid = new List<GameEntity>[(int) configService.gameConfig.board.x];

                for (var x = 0; x < configService.gameConfig.board.x; x++)
                {
                    _grid[x] = _contexts.game.GetPiecesWithPositionX(x);
                }
            }

            return _grid;
        }
    }

    public GameEntity CreateNextPiece(int? score = null)
    {
        var entity = _contexts.game.CreateEntity();
        entity.isNextPiece = true;
        // The cast applies before the division, so this is integer division: a board 5 wide puts
        // the piece in column 2.
        entity.AddPositionX((int) configService.gameConfig.board.x / 2);

        if (score != null)
        {
            // A score of -1 makes a wildcard, which gets no PieceScore at all. Any other given
            // score is used as is and skips the tutorial and random choice.
            if (score == -1)
            {
                entity.isWildcardPiece = true;
            }
            else
            {
                entity.AddPieceScore(score.Value);
            }
            return entity;
        }

        // Tutorial
        if (!userDataService.tutorialComplete && _contexts.gameState.isRoundStarted)
        { // round is started after first next piece is spawned
            score = getTutorialScore();
        }
        else
        {
            score = getAScoreThatFitsWell();
        }

        entity.AddPieceScore(score.Value);
        return entity;
    }

    int getAScoreThatFitsWell()
    {
        // With chance pieceThatFitsWellChance, the score is copied from the topmost piece of some
        // column. Otherwise, or when no column qualifies, getRandomScore is used.
        if (gameRandomService.Bool(configService.gameConfig.pieceThatFitsWellChance))
        {
            var scoreBoost = _contexts.gameState.pieceScoreBoosts.value;
            // Example: a score boost of 2 and a spawn range of 4 give a scoreMax of 5, so a column
            // whose top piece scores 6 is skipped.
            var scoreMax = scoreBoost + configService.gameConfig.nextPieceSpawnRange - 1;

            // This uses the same components as CustomGameMatcher.Piece, so wildcards (which have
            // no PieceScore) and the current and next pieces are left out. Sorting by Y descending
            // before GroupBy makes the first item of each column group its topmost piece, because
            // GroupBy keeps the source order inside each group.
            var highestFittingPieces = _contexts.game
                .GetGroup(GameMatcher.AllOf(
                    GameMatcher.Piece,
                    GameMatcher.PositionX,
                    GameMatcher.PositionY,
                    GameMatcher.PieceScore
                ).NoneOf(
                    GameMatcher.Destroyed, 
                    GameMatcher.CurrentPiece,
                    GameMatcher.NextPiece
                ))
                .AsEnumerable()
                .OrderByDescending(p => p.positionY.value)
                .GroupBy(e => e.positionX.value);

            var pieceStack = new List<int>();
            foreach (var g in highestFittingPieces)
            {
                var piece = g.FirstOrDefault();

                // Ignore null or too high pieces.
                if (piece == null || piece.pieceScore.value > scoreMax)
                {
                    continue;
                }

                pieceStack.Add(piece.pieceScore.value);
            }

            // A score found on top of several columns appears in the list several times, so it is
            // picked with higher weight.
            return pieceStack.Count > 0 ? gameRandomService.Element(pieceStack) : getRandomScore();
        }

        return getRandomScore();
    }

    /**
     * Returns the piece score boost plus a random value from the next piece spawn range.
     */
    int getRandomScore()
    {
        var scoreBoost = _contexts.gameState.pieceScoreBoosts.value;
        return scoreBoost + gameRandomService.Int(1, configService.gameConfig.nextPieceSpawnRange);
    }

    /**
     * Destroys all pieces with a score equal or below the given score.
     */
    public void DestroyPiecesWithScore(System.Numerics.BigInteger score)
    {
        // The group is copied to a list first, because setting isDestroyed takes an entity out of
        // this group while the loop runs.
        var pieces = _contexts.game.GetGroup(CustomGameMatcher.Piece).AsEnumerable().ToList();
        foreach (var entity in pieces)
        {
            if (entity.pieceScore.value <= score)
            {
                entity.isDestroyed = true;
            }
        }

        // Current and next pieces are not destroyed; they are bumped one score higher so they stay
        // playable. A wildcard has no score and is left as it is.
        if (_contexts.game.currentPieceEntity != null && _contexts.game.currentPieceEntity.hasPieceScore && _contexts.game.currentPieceEntity.pieceScore.value <= score)
        {
            // For example, with a score of 3, a current piece scoring 2 becomes 3.
            _contexts.game.currentPieceEntity.ReplacePieceScore(_contexts.game.currentPieceEntity.pieceScore.value + 1);
        }

        if (_contexts.game.nextPieceEntity != null && _contexts.game.nextPieceEntity.hasPieceScore && _contexts.game.nextPieceEntity.pieceScore.value <= score)
        {
            _contexts.game.nextPieceEntity.ReplacePieceScore(_contexts.game.nextPieceEntity.pieceScore.value + 1);
        }

        // Update pending merge.
        _contexts.gameState.ReplacePendingMerge(_contexts.gameState.pendingMerge.value);
    }

    /// <summary>
    /// The index is static, so it persists across EntityService instances. Each tutorial round
    /// starts it again (StartRoundCommandSystem).
    /// </summary>
    static readonly int[] tutorialSpawnScores = new int[] { 1, 1, 2, 3, 4, 1 };
    internal static int tutorialSpawnIndex;
    int getTutorialScore()
    {
        // Reads the shared index and then advances it, so successive tutorial pieces score 1, 1,
        // 2, 3, 4, 1 in that order.
        return tutorialSpawnScores[tutorialSpawnIndex++];
    }

    public GameEntity CreatePieceInMiddleOfBoard(int? score = null)
    {
        var x = ((int) configService.gameConfig.board.x / 2);

        // The score choice matches CreateNextPiece, but a given score goes straight to a normal
        // current piece; -1 has no wildcard meaning here.
        if (score == null)
        {
            // Tutorial
            if (!userDataService.tutorialComplete && _contexts.gameState.isRoundStarted)
            { // round is started after first next piece is spawned
                score = getTutorialScore();
            }
            else
            {
                score = getAScoreThatFitsWell();
            }
        }

        return CreateCurrentPiece(x, score.Value);
    }

    public GameEntity CreatePiece(int x, int y, int score)
    {
        var entity = _contexts.game.CreateEntity();
        entity.isPiece = true;
        // Pieces made here count as already landed; CreateCurrentPiece clears that flag for the
        // falling piece.
        entity.isLanded = true;
        entity.AddPositionX(x);
        entity.AddPositionY(y);
        entity.AddPieceScore(score);
        entity.AddAsset("Piece");

        return entity;
    }

    public GameEntity CreateCurrentPiece(int x, int score)
    {
        // board.y - 1 is the top row, since GetConnections treats y + 1 as above.
        var entity = CreatePiece(x, ((int) configService.gameConfig.board.y - 1), score);
        entity.isCurrentPiece = true;
        entity.isLanded = false;
        return entity;
    }

    public GameEntity CreateWildcardPiece(int x, int y)
    {
        // Like CreatePiece but without a PieceScore, so wildcards are not matched by the
        // score-based queries and DestroyPiecesWithScore leaves them in place.
        var entity = _contexts.game.CreateEntity();
        entity.isPiece = true;
        entity.isLanded = true;
        entity.AddPositionX(x);
        entity.AddPositionY(y);
        entity.isWildcardPiece = true;
        entity.AddAsset("Piece");

        return entity;
    }

    public GameEntity CreateCurrentWildcardPiece(int x)
    {
        var entity = CreateWildcardPiece(x, ((int) configService.gameConfig.board.y - 1));
        entity.isCurrentPiece = true;
        entity.isLanded = false;
        return entity;
    }

    public PieceConnection4 GetConnections4(GameEntity entity)
    {
        PieceConnection4 connection = new PieceConnection4();

        int x = entity.positionX.value;
        int y = entity.positionY.value;
        connection.left = getConnectionAt(x-1, y);
        connection.right = getConnectionAt(x+1, y);
        connection.top = getConnectionAt(x, y+1);
        connection.bottom = getConnectionAt(x, y-1);

        return connection;
    }

    public PieceConnection8 GetConnections8(GameEntity entity)
    {
        PieceConnection8 connection = new PieceConnection8();

        int x = entity.positionX.value;
        int y = entity.positionY.value;
        connection.topLeft = getConnectionAt(x-1, y+1);
        connection.top = getConnectionAt(x, y+1);
        connection.topRight = getConnectionAt(x+1, y+1);
        connection.left = getConnectionAt(x-1, y);
        connection.right = getConnectionAt(x+1, y);
        connection.bottomLeft = getConnectionAt(x-1, y-1);
        connection.bottom = getConnectionAt(x, y-1);
        connection.bottomRight = getConnectionAt(x+1, y-1);

        return connection;
    }

    GameEntity getConnectionAt(int x, int y)
    {
        // Cells outside 0..board.x-1 and 0..board.y-1 return null without querying the position
        // index.
        var valid = x >= 0 && x < configService.gameConfig.board.x && y >= 0 && y < configService.gameConfig.board.y;
        var entity = valid ? _contexts.game.GetEntityWithPosition(x, y) : null;
        // The current piece, still in the air, is no neighbour of the pieces on the board.
        return entity != null && entity.isCurrentPiece ? null : entity;
    }
}

public struct PieceConnection4 {
    public GameEntity top;
    public GameEntity left;
    public GameEntity right;
    public GameEntity bottom;

    public GameEntity[] entities {
        get {
            // The buffer is static and shared by all values of this struct. ToArray gives each
            // caller its own copy, in top, left, right, bottom order, with empty sides dropped.
            _buffer.Clear();

            if (top != null) _buffer.Add(top);
            if (left != null) _buffer.Add(left);
            if (right != null) _buffer.Add(right);
            if (bottom != null) _buffer.Add(bottom);

            return _buffer.ToArray();
        }
    }

    static readonly List<GameEntity> _buffer = new List<GameEntity>(4);
}

public struct PieceConnection8 {
    public GameEntity topLeft;
    public GameEntity top;
    public GameEntity topRight;
    public GameEntity left;
    public GameEntity right;
    public GameEntity bottomLeft;
    public GameEntity bottom;
    public GameEntity bottomRight;

    public GameEntity[] entities {
        get {
            // Uses the same shared-buffer scheme as PieceConnection4, in row order from top-left
            // to bottom-right.
            _buffer.Clear();

            if (topLeft != null) _buffer.Add(topLeft);
            if (top != null) _buffer.Add(top);
            if (topRight != null) _buffer.Add(topRight);
            if (left != null) _buffer.Add(left);
            if (right != null) _buffer.Add(right);
            if (bottomLeft != null) _buffer.Add(bottomLeft);
            if (bottom != null) _buffer.Add(bottom);
            if (bottomRight != null) _buffer.Add(bottomRight);

            return _buffer.ToArray();
        }
    }

    static readonly List<GameEntity> _buffer = new List<GameEntity>(8);
}
