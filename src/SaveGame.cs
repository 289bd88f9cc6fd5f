/*
 * Serializes the board to JSON in userDataService.saveGame and rebuilds it from there. Init must
 * run first, because it stores the contexts and builds the piece group that Create, Save and Load
 * depend on. Board pieces are saved as x, y and score, with -1 meaning a wildcard. The current and
 * next pieces are saved only as scores, where 0 means no piece was present.
 */
using Entitas;
using UnityEngine;

[System.Serializable]
public struct SaveGame {
    public PieceNode[] pieces;
    public int currentPieceScore;
    public int nextPieceScore;

    /// <summary>
    /// Static fields are not serialized by JsonUtility, so this reference never appears in the
    /// saved JSON.
    /// </summary>
    private static Contexts contexts;

    static IGroup<GameEntity> pieceGroup;

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static ConfigService configService { get { return AppServices.configService; } }
    static EntityService entityService { get { return GameServices.entityService; } }

    public static void Init(Contexts contexts)
    {
        SaveGame.contexts = contexts; 
        // The current and next pieces are excluded here because they are stored in their own score
        // fields. Wildcards carry no score and are saved as -1.
        pieceGroup = contexts.game.GetGroup(GameMatcher
                                                .AllOf(
                                                    GameMatcher.Piece,
                                                    GameMatcher.PositionX,
                                                    GameMatcher.PositionY
                                                )
                                                .AnyOf(
                                                    GameMatcher.PieceScore,
                                                    GameMatcher.WildcardPiece
                                                )
                                                .NoneOf(
                                                    GameMatcher.Destroyed,
                                                    GameMatcher.CurrentPiece,
                                                    GameMatcher.NextPiece));
    }

	public static void Save() {
        userDataService.saveGame = JsonUtility.ToJson(Create());
    }

    /// <summary>
    /// Returns false when nothing has been saved. Otherwise Apply runs on the deserialized copy and
    /// adds entities to the current contexts without removing existing ones.
    /// </summary>
    public static bool Load() {
        return 
            string.IsNullOrEmpty(userDataService.saveGame)
                     ? false
                     : JsonUtility.FromJson<SaveGame>(userDataService.saveGame).Apply();
    }

    public static SaveGame Create() {
        var saveGame = new SaveGame();

        saveGame.pieces = new PieceNode[pieceGroup.count];
        var entities = pieceGroup.GetEntities();

        for (var i = 0; i < entities.Length; ++i) {
            var entity = entities[i];
            saveGame.pieces[i] = new PieceNode() {
                x = entity.positionX.value,
                y = entity.positionY.value,
                score = entity.isWildcardPiece ? -1 : entity.pieceScore.value
            };
        }

        // A missing current or next piece leaves its score at 0, which Apply treats as nothing to
        // restore.
        if (contexts.game.currentPieceEntity != null)
            saveGame.currentPieceScore = contexts.game.currentPieceEntity.isWildcardPiece ? -1 : contexts.game.currentPieceEntity.pieceScore.value;

        if (contexts.game.nextPieceEntity != null)
            saveGame.nextPieceScore = contexts.game.nextPieceEntity.isWildcardPiece ? -1 : contexts.game.nextPieceEntity.pieceScore.value;

        return saveGame;
    }

    public bool Apply() {
        // A positive score restores a scored piece, a negative one restores a wildcard, and 0 is
        // skipped. An existing current piece is changed in place. Otherwise a new one is created
        // at column board.x / 2; for example, board width 7 gives column 3.
        if (currentPieceScore != 0) {
            if (contexts.game.currentPieceEntity != null) {
                if(currentPieceScore > 0) {
                    contexts.game.currentPieceEntity.isWildcardPiece = false;
                    contexts.game.currentPieceEntity.ReplacePieceScore(currentPieceScore);
                } else {
                    contexts.game.currentPieceEntity.isWildcardPiece = true;
                    // A wildcard must not keep a score component, so any old score is removed.
                    if(contexts.game.currentPieceEntity.hasPieceScore)
                        contexts.game.currentPieceEntity.RemovePieceScore();
                }
            } else {
                if (currentPieceScore > 0)
                    entityService.CreateCurrentPiece((int)configService.gameConfig.board.x / 2, currentPieceScore);
                else
                    entityService.CreateCurrentWildcardPiece((int)configService.gameConfig.board.x / 2);
            }
        }

        // The next piece is restored the same way, and created if there is none yet.
        if (nextPieceScore != 0) {
            // If no next piece exists, one is created with the saved score, even a negative one,
            // and the lines below then correct its wildcard flag and score.
            var nextPiece = contexts.game.nextPieceEntity ?? entityService.CreateNextPiece(nextPieceScore);
            nextPiece.isWildcardPiece = nextPieceScore < 0;
            if (nextPieceScore > 0)
                nextPiece.ReplacePieceScore(nextPieceScore);
            else if (nextPiece.hasPieceScore)
                nextPiece.RemovePieceScore();
        }

        // Returns true only when a pieces array is present, even an empty one. When false is
        // returned, the current and next pieces may already have been changed.
        if (pieces != null) {
            foreach (var pieceNode in pieces) {
                // Only -1 marks a wildcard; any other value, including 0, is created as a scored
                // piece.
                if (pieceNode.score == -1) {
                    entityService.CreateWildcardPiece(pieceNode.x, pieceNode.y);
                } else {
                    entityService.CreatePiece(pieceNode.x, pieceNode.y, pieceNode.score);
                }
            }

            return true;
        }
        
        return false;
    }
}
