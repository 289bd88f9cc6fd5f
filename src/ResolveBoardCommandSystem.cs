using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Entitas;
using UnityEngine;

/// <summary>
/// Resolves merges in steps: each command runs one detection pass and merges what it finds; a
/// cascade continues through later resolve commands.
/// </summary>
public sealed class ResolveBoardCommandSystem : ReactiveSystem<CommandEntity>
{
    static EntityService entityService => GameServices.entityService;
    static ConfigService configService => AppServices.configService;
    static UserDataService userDataService => AppServices.userDataService;
    
    readonly IGroup<GameEntity> _mergeables;
    readonly IGroup<GameEntity> _pieceScores;
    readonly IGroup<GameStateEntity> _matches;
    readonly Contexts _contexts;
    readonly List<GameEntity> _groupBuffer = new List<GameEntity>();
    readonly List<GameEntity> _piecesBuffer = new List<GameEntity>();
    readonly HashSet<GameEntity> _visited = new HashSet<GameEntity>();

    public ResolveBoardCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
        // Candidates need the attempt-merge flag and a position, and must carry either a score or
        // the wildcard flag.
        _mergeables = contexts.game.GetGroup(GameMatcher
            .AllOf(GameMatcher.AttemptMerge, GameMatcher.PositionX, GameMatcher.PositionY)
            .AnyOf(GameMatcher.PieceScore, GameMatcher.WildcardPiece)
        );
        _pieceScores = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.PieceScore).NoneOf(GameMatcher.Destroyed));
        _matches = _contexts.gameState.GetGroup(GameStateMatcher.MatchProxy);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.ResolveBoard);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isResolveBoard;
    }

    protected override void Execute(List<CommandEntity> entities) {
        // Detection has to run first because the merge step reads the match proxies it creates.
        // While pieces still move or vanish, the pass waits: MoveMergedPiecesSystem asks for the
        // next one once they are done, so a max piece's removal ends no cascade early.
        if (!_contexts.gameState.hasPendingMerge || _contexts.gameState.pendingMerge.value == 0) {
            detectMerges();
            mergeAndPop();
            explodeMaxPieces();
        }

        foreach (var e in entities)
            e.isProcessed = true;
    }

    private void detectMerges() {
        // Clear visited set
        _visited.Clear();
        
        foreach (var entity in _mergeables.GetEntities(_groupBuffer))
        {
            // Pieces already absorbed into an earlier match this pass are skipped, so each piece
            // joins at most one match.
            if (_visited.Contains(entity)) continue;

            // If wildcard is enlisted, the score is unknown
            int score = (entity.isWildcardPiece) ? -1 : entity.pieceScore.value;
            
            // Detect match from entity
            HashSet<GameEntity> buffer = new HashSet<GameEntity>();
            addToMatchBuffer(entity, score, buffer);

            // A lone piece is not a match; it loses its attempt flag so it stops being a
            // candidate.
            if (buffer.Count > 1)
            {
                // Found a match, create entity with match proxy and go to next round of merge and pop
                _contexts.gameState.CreateEntity().AddMatchProxy(buffer.ToArray());
                continue;
            }
            
            entity.doAttemptMerge = false;
        }
        
        // The cascade counter goes up once for each pass that finds matches; a pass with none sets
        // it back to 0 and asks for a game-over check.
        if (_matches.count > 0) {
            _contexts.gameState.ReplaceCascade(_contexts.gameState.cascade.value + 1);
            return;
        }
        
        // No matches left, get ready for piece scoring
        _contexts.gameState.ReplaceCascade(0);
        _contexts.gameState.isCheckGameOver = true;
    }

    private void mergeAndPop() {
        foreach (var entity in _matches)
        {
            var pieces = entity.matchProxy.value;
            
            // Find the first piece that has a score
            var smallest = pieces.FirstOrDefault(m => m.hasPieceScore);
            
            if (smallest != null) {
                // The merged score is the first scored piece's score plus one for each extra
                // piece: three pieces at 4 give 4 + 3 - 1 = 6.
                int score = smallest.pieceScore.value + pieces.Length - 1;
                
                // Find the target that initiated the merge
                var target = pieces.First(p => p.doAttemptMerge);

                // If it's wildcard, remove wildcard flag
                if (target.isWildcardPiece)
                    target.isWildcardPiece = false;
                
                target.ReplacePieceScore(score);
                target.isMerged = true;
                target.doAttemptMerge = true;

                foreach (var p in pieces)
                {
                    if (p != target)
                    {
                        // Each absorbed piece records the target it merged into before it is
                        // marked destroyed.
                        p.ReplaceMergeWith(target);
                        p.isDestroyed = true;
                    }
                }
                
                continue;
            }
            
            // No piece in the match has a score
            foreach(var p in pieces)
            {
                // A match made only of unscored wildcards is cleared as max pieces.
                p.isMaxPiece = true;
                p.isDestroyed = true;
                
                // One resolve command is queued per piece in such a match.
                _contexts.inputAction.CreateResolveBoard();
            }
        }

    }

    /// <summary>
    /// A piece is max once its score reaches the score boosts plus the spawn range, for example 2 +
    /// 10 = 12.
    /// </summary>
    private void explodeMaxPieces() {
        BigInteger totalPointReward = 0;
        
        // Remove every piece that reached the maximum score
        foreach (var entity in _pieceScores.GetEntities(_piecesBuffer)) {
            int scoreBoosts = _contexts.gameState.pieceScoreBoosts.value;
            int score = entity.pieceScore.value;
            
            if (score >= scoreBoosts + configService.gameConfig.boardPieceSpawnRange) {
                entity.isMaxPiece = true;
                entity.isDestroyed = true;
                
                _contexts.inputAction.CreateResolveBoard();
                
                // Each max piece adds 2 to the power of its score; BigInteger is used so large
                // scores cannot overflow.
                totalPointReward += BigInteger.Pow(2, entity.pieceScore.value);
            }
        }
    }
    
    /// <summary>
    /// Collects the piece and its matching orthogonal neighbours; this looks only one step out, not
    /// over the whole connected region.
    /// </summary>
    private void addToMatchBuffer(GameEntity entity, int score, HashSet<GameEntity> buffer) {
        _visited.Add(entity);
        buffer.Add(entity);
        
        var entities = entityService.GetConnections4(entity).entities;

        // If this is wildcard, take the score of the highest-scoring neighbor
        if (entity.isWildcardPiece) {
            GameEntity wildcardMergeTarget = null;
            foreach (var adjacent in entities) {
                if (!adjacent.hasPieceScore) continue;
                
                // The first scored neighbour is the starting pick; after that, only a strictly
                // higher score replaces it, so ties keep the earlier one.
                if (wildcardMergeTarget == null) {
                    wildcardMergeTarget = adjacent;
                    continue;
                }

                if (adjacent.pieceScore.value > wildcardMergeTarget.pieceScore.value)
                    wildcardMergeTarget = adjacent;
            }
                
            if (wildcardMergeTarget != null) score = wildcardMergeTarget.pieceScore.value;
        }

        // A score of -1 means a wildcard without scored neighbors
        if (score != -1) {
            // Search for other pieces in match buffer; a piece taken by an earlier match stays there
            foreach (var adjacent in entities)
            {
                if (_visited.Contains(adjacent) || !matches(adjacent, score, buffer)) continue;
                
                _visited.Add(adjacent);
                buffer.Add(adjacent);
            }
        }
    }

    /// <summary>
    /// Null neighbours and pieces already in the buffer never match; wildcards always match, and so
    /// does anything when the score is -1.
    /// </summary>
    private static bool matches(GameEntity entity, int score, HashSet<GameEntity> buffer) {
        return entity != null &&
               !buffer.Contains(entity) &&
               (entity.isWildcardPiece || score == -1 || entity.pieceScore.value == score);
    }
}
