/*
 * Creates the Game context, sized from GameComponentsLookup, and exposes the entities flagged
 * CurrentPiece and NextPiece as unique singletons. Each accessor looks the flagged entity up
 * through a group on every call. Each bool setter creates or destroys a whole entity to match the
 * requested value.
 */
using Entitas;

/// <summary>
/// Game context holding the board pieces; the current and next piece are unique.
/// </summary>
public sealed class GameContext : Entitas.Context<GameEntity> {

    public GameContext() : base(GameComponentsLookup.TotalComponents,
              0,
              new Entitas.ContextInfo(
                  "Game",
                  GameComponentsLookup.componentNames,
                  GameComponentsLookup.componentTypes
              ),
              entity => new Entitas.SafeAERC(entity)) {
    }

    /// <summary>
    /// GetSingleEntity gives null when no entity is flagged and throws if two are.
    /// </summary>
    public GameEntity currentPieceEntity { get { return GetGroup(GameMatcher.CurrentPiece).GetSingleEntity(); } }

    public bool isCurrentPiece {
        get { return currentPieceEntity != null; }
        set {
            var entity = currentPieceEntity;
            // Nothing happens when the request already matches. Setting false destroys the entire
            // entity, not only the flag.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCurrentPiece = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity nextPieceEntity { get { return GetGroup(GameMatcher.NextPiece).GetSingleEntity(); } }

    public bool isNextPiece {
        get { return nextPieceEntity != null; }
        set {
            var entity = nextPieceEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isNextPiece = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
