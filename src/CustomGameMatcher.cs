using Entitas;

/// <summary>
/// A hand-written matcher over raw component indices, so it must be kept in step with the generated
/// GameComponentsLookup when components are added or reordered.
/// </summary>
public sealed class CustomGameMatcher {
    static IMatcher<GameEntity> _matcherPiece;
    public static IMatcher<GameEntity> Piece {
        get {
            if (_matcherPiece == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(27, 28, 30, 32).NoneOf(10, 6, 25);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPiece = matcher;
            }

            return _matcherPiece;
        }
    }
}
