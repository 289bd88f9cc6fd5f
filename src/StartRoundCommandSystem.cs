/*
 * Starts a round by recording it with tracking, resetting the per-round game-state values, setting
 * the round-started flag and then filling the board. When the tutorial is complete and no game
 * over is flagged, it destroys the pieces on the grid, loads the saved game and spawns a middle
 * piece only if loading left no current piece. In every other case it clears game over, resets the
 * tutorial indices and spawns the first piece. That piece uses a score stored for the next round
 * when one exists, and the stored score is removed once used.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class StartRoundCommandSystem : ReactiveSystem<CommandEntity>
{
    static ConfigService configService => AppServices.configService;
    static EntityService entityService => GameServices.entityService;
    static UserDataService userDataService => AppServices.userDataService;
    static TrackingService trackingService => AppServices.trackingService;
    
    readonly Contexts _contexts;

    public StartRoundCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.StartRound);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isStartRound;
    }

    protected override void Execute(List<CommandEntity> entities) {
        trackingService.TrackRoundStart();
        
        // Reset game state
        _contexts.gameState.ReplaceCascade(0);
        // The tick starts from the configured cooldown and increases start at 0. A configured
        // increase of -1 becomes int.MaxValue as the interval, and any other value is used as it
        // stands.
        _contexts.gameState.ReplaceMoveCooldown(
            configService.gameConfig.moveCooldown,
            configService.gameConfig.moveCooldownIncrease == -1 ? int.MaxValue : configService.gameConfig.moveCooldownIncrease,
            0);
        _contexts.gameState.ReplacePendingBoostActivate(0);
        _contexts.gameState.ReplacePendingMerge(0);
        // A new empty set is created each round, so no movable pieces carry over from the previous
        // one.
        _contexts.gameState.ReplaceMovablePieces(new HashSet<int>());
        _contexts.gameState.ReplaceLostCount(0);
        _contexts.gameState.ReplaceLevelUpTimeInterval(configService.gameConfig.levelUpForcedTimeInterval);
        // A piece pick left open by a restarted round does not carry over.
        _contexts.gameState.isRequestSelectPiece = false;

        _contexts.gameState.isRoundStarted = true;

        // The saved board is restored only after the tutorial is done and outside a game over. A
        // pending game over instead takes the fresh-start branch, which clears it.
        if (userDataService.tutorialComplete && !_contexts.gameState.isGameOver)
        {
            // Reset grid
            var piecesOnGrid = _contexts.game.GetGroup(CustomGameMatcher.Piece).AsEnumerable();

            foreach (GameEntity g in piecesOnGrid)
            {
                // Both positions are removed before the destroy flag is set, so the old pieces no
                // longer hold grid coordinates while they wait to be destroyed.
                g.RemovePositionX();
                g.RemovePositionY();
                g.isDestroyed = true;
            }
            
            SaveGame.Load();

            // A piece is spawned only when loading the save left no current piece.
            if (_contexts.game.currentPieceEntity == null)
                entityService.CreatePieceInMiddleOfBoard();
        }
        else {
            _contexts.gameState.isGameOver = false;
            // A tutorial round starts the tutorial from its first piece and first column; the wait
            // for input starts anew, so the column indicator moves back to that column.
            EntityService.tutorialSpawnIndex = InputController.tutorialColumnIndex = 0;
            _contexts.gameState.isWaitingForUserInput = false;

            if (_contexts.gameState.hasNextRoundFirstPieceScore) {
                entityService.CreatePieceInMiddleOfBoard(_contexts.gameState.nextRoundFirstPieceScore.value);
                // The stored score is removed after use, so it applies to the first piece of one
                // round only.
                _contexts.gameState.RemoveNextRoundFirstPieceScore();
            } else {
                entityService.CreatePieceInMiddleOfBoard();
            }
        }
        
        var entity = entities.SingleEntity();
        entity.isProcessed = true;
    }
}
