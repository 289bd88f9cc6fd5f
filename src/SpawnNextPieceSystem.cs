using System.Collections.Generic;
using Entitas;

/// <summary>
/// Creates a next piece whenever a piece appears, unless one is already waiting or the game is
/// over.
/// </summary>
public sealed class SpawnNextPieceSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public SpawnNextPieceSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    private static EntityService entityService => GameServices.entityService;

    private static ConfigService configService => AppServices.configService;

    private static UserDataService userDataService => AppServices.userDataService;

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Piece);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Game over is read when filtering, so pieces added after it spawn nothing.
        return entity.isPiece && !_contexts.gameState.isGameOver;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // At most one next piece exists; a batch of new pieces creates one at most.
        if (_contexts.game.nextPieceEntity != null)
        {
            return;
        }

        entityService.CreateNextPiece();

        // The round was saved when the piece landed, before this next piece existed; it is saved
        // again so that a reopened game gets the next piece back.
        if (_contexts.gameState.isRoundStarted && userDataService.tutorialComplete)
        {
            SaveGame.Save();
        }
    }
}
