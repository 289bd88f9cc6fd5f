/*
 * Reacts whenever the game state is flagged CheckGameOver. If the board's top-centre spawn cell
 * holds any entity other than the current piece, the round is marked game over. Otherwise, once no
 * pieces are left moving, the next piece is made current, input is awaited and the game may be
 * saved. Cleanup clears the flag after each frame, so it must be raised again to trigger another
 * check.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

public sealed class CheckGameOverSystem : ReactiveSystem<GameStateEntity>, ICleanupSystem
{
    readonly Contexts _contexts;

    static EntityService entityService
    {
        get { return GameServices.entityService; }
    }

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    static RandomService gameRandomService
    {
        get { return AppServices.gameRandomService; }
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }
    
    public CheckGameOverSystem(Contexts contexts)
        : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.CheckGameOver);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.isCheckGameOver;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        var gameConfig = configService.gameConfig;
        var boardSize = gameConfig.board;
        // For a 5-by-10 board the spawn cell is (2, 9) once the casts below drop any fraction.
        var spawnPosition = new Vector2(boardSize.x / 2, boardSize.y - 1);

        var entry = _contexts.game.GetEntityWithPosition((int)spawnPosition.x, (int)spawnPosition.y);
        // The current piece sitting on the spawn cell is normal right after it appears, so only a
        // cell taken by any other entity counts as a full board.
        if (entry != null && !entry.isCurrentPiece)
        {
            // Spawn point is occupied, so board is full
            _contexts.gameState.isGameOver = true;
        }
        else if (_contexts.gameState.movablePieces.value.Count == 0)
        {
            activateNextPiece();
            _contexts.gameState.isWaitingForUserInput = true;

            // Saving needs a started round and a finished tutorial, so nothing is stored during
            // the tutorial or before the round begins.
            if (_contexts.gameState.isRoundStarted && userDataService.tutorialComplete)
            {
                SaveGame.Save();
            }
        }
    }

    void activateNextPiece()
    {
        // Promotes only when there is no current piece yet and a next piece exists; otherwise this
        // method changes nothing.
        if (!_contexts.game.isCurrentPiece && _contexts.game.isNextPiece)
        {
            var nextPieceEntity = _contexts.game.nextPieceEntity;
            // The next-piece entity is destroyed and replaced by a new current piece in the same
            // column, carrying its score over unless it is a wildcard.
            nextPieceEntity.isDestroyed = true;

            if (nextPieceEntity.isWildcardPiece)
		    {
		        entityService.CreateCurrentWildcardPiece(nextPieceEntity.positionX.value);
		    }
		    else
		    {
				entityService.CreateCurrentPiece(nextPieceEntity.positionX.value, nextPieceEntity.pieceScore.value);
		    }

		    // Each newly activated piece sets the cascade count back to zero, then resets and
		    // raises the cooldown.
		    _contexts.gameState.ReplaceCascade(0);
		    _contexts.gameState.ResetAndIncreaseCooldown();
        }
    }

    public void Cleanup()
    {
        _contexts.gameState.isCheckGameOver = false;
    }
}
