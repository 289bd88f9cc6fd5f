using System.Collections.Generic;
using Entitas;

/// <summary>
/// Keeps one list of pieces per column, sorted by row from the bottom. The list for a column is
/// created once and kept up to date, so callers may hold on to it.
/// </summary>
public class PiecePositionXEntityIndex : IEntityIndex
{
    readonly Dictionary<int, List<GameEntity>> _columns = new Dictionary<int, List<GameEntity>>();

    public PiecePositionXEntityIndex(GameContext context)
    {
        var group = context.GetGroup(GameMatcher
            .AllOf(GameMatcher.Piece, GameMatcher.PositionX, GameMatcher.PositionY)
            .NoneOf(GameMatcher.Destroyed));

        foreach (var entity in group)
        {
            onEntityAdded(group, entity, -1, null);
        }

        // A replaced position reads as removed with the previous component, then added with the
        // new one, so the piece moves to its new column or row.
        group.OnEntityAdded += onEntityAdded;
        group.OnEntityRemoved += onEntityRemoved;
    }

    public string name
    {
        get { return "PiecePositionXEntityIndex"; }
    }

    /// <summary>
    /// An empty column gives an empty list, never null.
    /// </summary>
    public List<GameEntity> GetPiecesWithPositionX(int x)
    {
        List<GameEntity> pieces;
        if (!_columns.TryGetValue(x, out pieces))
        {
            pieces = new List<GameEntity>();
            _columns.Add(x, pieces);
        }

        return pieces;
    }

    void onEntityAdded(IGroup<GameEntity> group, GameEntity entity, int index, IComponent component)
    {
        var pieces = GetPiecesWithPositionX((component as PositionXComponent ?? entity.positionX).value);
        var y = (component as PositionYComponent ?? entity.positionY).value;

        // Goes after every piece on a lower or equal row.
        var i = pieces.Count;
        while (i > 0 && pieces[i - 1].positionY.value > y)
        {
            i--;
        }

        pieces.Insert(i, entity);
        entity.Retain(this);
    }

    void onEntityRemoved(IGroup<GameEntity> group, GameEntity entity, int index, IComponent component)
    {
        var pieces = GetPiecesWithPositionX((component as PositionXComponent ?? entity.positionX).value);
        if (pieces.Remove(entity))
        {
            entity.Release(this);
        }
    }
}
