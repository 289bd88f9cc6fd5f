/*
 * Builds the main game feature. It gives each new game entity an Id from its creation index,
 * registers the column index and a cell-keyed position index, and sets up the XP level helper
 * before adding the game's sub-systems. Execute skips them all while the game state has a pause
 * component.
 */
using Entitas;

public sealed class GameSystems : Feature
{
    public const string POSITION = "Position";

    readonly Contexts _contexts;

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    public GameSystems(Contexts contexts)
    {
        _contexts = contexts;

        contexts.game.OnEntityCreated += (context, entity) =>
        {
            ((GameEntity)entity).AddId(entity.creationIndex);
        };

        contexts.game.AddEntityIndex(new PiecePositionXEntityIndex(contexts.game));
        // Covers only entities with both coordinates that are not destroyed; as a primary index it
        // allows one entity per cell.
        contexts.game.AddEntityIndex(new PrimaryEntityIndex<GameEntity, int>(POSITION,
            contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.PositionX, GameMatcher.PositionY).NoneOf(GameMatcher.Destroyed)),
            (e, c) =>
            {
                // When the index passes in a position component, its value is used; otherwise the
                // entity's own current value is used.
                int x = (c as PositionXComponent ?? e.positionX).value;
                int y = (c as PositionYComponent ?? e.positionY).value;
                return IndexContextsExtensions.GetKey(x, y);
            }));

        XpLevelHelper.Init(configService.gameConfig.levelUpXpEvents, configService.gameConfig.maxXpGain);

        Add(new SyncUserDataSystem(contexts));
        Add(new TickSystem(contexts));
        Add(new CooldownSystem(contexts));
        Add(new BoostSystems(contexts));
        Add(new TutorialSystems(contexts));

        // Added before the update systems, so the preview pieces are created first when the
        // feature initialises.
        Add(new CreateInitialPreviewBoardSystem(contexts));
        Add(new GameUpdateSystems(contexts));
    }

    public override void Execute()
    {
        bool isPaused = _contexts.gameState.hasGamePaused;

        if (!isPaused)
        {
            base.Execute();
        }
    }
}
