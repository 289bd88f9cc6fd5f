/*
 * Maps board cells to a single integer key and looks entities up by cell in the position index
 * that GameSystems registers.
 */
using Entitas;
using UnityEngine;

public static class IndexContextsExtensions
{
    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    public static GameEntity GetEntityWithPosition(this GameContext context, int x, int y)
    {
        return ((PrimaryEntityIndex<GameEntity, int>)context.GetEntityIndex(GameSystems.POSITION)).GetEntity(GetKey(x, y));
    }

    public static int GetKey(int x, int y)
    {
        int sizeX = (int)configService.gameConfig.board.x;
        // Row-major: on a board 5 wide, cell (2, 3) gets key 5 * 3 + 2 = 17.
        return sizeX * y + x;
    }
}
