/*
 * A typed shortcut that fetches the index registered as PiecePositionXEntityIndex and returns its
 * pieces for one column; the name string must match the registration.
 */
using Entitas;

public static class PiecePositionXEntityIndexContextsExtensions
{

    public static System.Collections.Generic.List<GameEntity> GetPiecesWithPositionX(this GameContext context, int value)
    {
        return ((PiecePositionXEntityIndex)context.GetEntityIndex("PiecePositionXEntityIndex")).GetPiecesWithPositionX(value);
    }
}
