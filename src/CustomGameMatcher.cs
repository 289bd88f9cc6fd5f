using Entitas;

/// <summary>
/// A hand-written matcher over the pieces on the board: scored, placed, not destroyed, and neither
/// the current nor the next piece.
/// </summary>
public sealed class CustomGameMatcher {
    static IMatcher<GameEntity> _matcherPiece;
    public static IMatcher<GameEntity> Piece {
        get {
            if (_matcherPiece == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Piece, GameComponentsLookup.PieceScore, GameComponentsLookup.PositionX, GameComponentsLookup.PositionY).NoneOf(GameComponentsLookup.Destroyed, GameComponentsLookup.CurrentPiece, GameComponentsLookup.NextPiece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPiece = matcher;
            }

            return _matcherPiece;
        }
    }
}
