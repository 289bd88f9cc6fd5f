/*
 * Once at start-up, and only when the tutorial is complete, fills the lower rows of the board with
 * pieces. Each piece is created by the entity service and then moved to its cell.
 */
using Entitas;

public sealed class CreateInitialPreviewBoardSystem : IInitializeSystem
{
    public CreateInitialPreviewBoardSystem(Contexts contexts)
    {
    }

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    static EntityService entityService
    {
        get { return GameServices.entityService; }
    }

    static RandomService viewRandomService
    {
        get { return AppServices.viewRandomService; }
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    public void Initialize()
    {
        if (userDataService.tutorialComplete)
        {
            // Rows 0 to height minus 4 are filled; a height of 10 gives rows 0 to 6, with rows 0
            // to 5 full and row 6 random.
            for (int y = 0; y < configService.gameConfig.board.y - 3; y++)
            {
                for (int x = 0; x < configService.gameConfig.board.x; x++)
                {
                    if (y == (int)configService.gameConfig.board.y - 4)
                    {
                        // In the top filled row each cell draws from the view random source, with
                        // 0.3 passed as its chance, which leaves a ragged edge.
                        if (viewRandomService.Bool(0.3f))
                        {
                            createPiece(x, y);
                        }
                    }
                    else
                    {
                        createPiece(x, y);
                    }
                }
            }
        }
    }

    void createPiece(int x, int y)
    {
        // The entity service creates the piece; its position is then overwritten with the target
        // cell.
        GameEntity entity = entityService.CreatePieceInMiddleOfBoard();
        entity.ReplacePositionX(x);
        entity.ReplacePositionY(y);
    }
}
