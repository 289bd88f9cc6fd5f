/// <summary>
/// Gives each input-action component a fixed index from 0 to 20. It also holds name and type tables
/// ordered by those indices, which the context and matchers use to identify components.
/// </summary>
public static class InputActionComponentsLookup {

    /// <summary>
    /// Indices are contiguous from 0 and follow the alphabetical order of component names, which
    /// the two tables below repeat.
    /// </summary>
    public const int BoostPieceScore = 0;
    public const int BoostRemovePiece = 1;
    public const int BoostRemoveSelectedPiece = 2;
    public const int BoostScoreMultiplier = 3;
    public const int BoostWildcard = 4;
    public const int CleanupPreviousRound = 5;
    public const int DropPiece = 6;
    public const int GameOverContinue = 7;
    public const int GameOverGiveUp = 8;
    /// <summary>
    /// InputAction (index 9) is the marker that each Create extension here sets alongside its
    /// action-specific component.
    /// </summary>
    public const int InputAction = 9;
    public const int InputActionDropPieceListener = 10;
    public const int InputActionGameOverContinueListener = 11;
    public const int InputActionGameOverGiveUpListener = 12;
    public const int InputActionMovePieceXListener = 13;
    public const int MovePieceX = 14;
    public const int PauseGame = 15;
    public const int Processed = 16;
    public const int ResolveBoard = 17;
    public const int RestartRound = 18;
    public const int ResumeGame = 19;
    public const int StartRound = 20;

    /// <summary>
    /// Must equal the array lengths.
    /// </summary>
    public const int TotalComponents = 21;

    /// <summary>
    /// Entry i names the component whose constant equals i. For example, componentNames[6] is
    /// "DropPiece" because DropPiece = 6, so a new name must go at the position of its index.
    /// </summary>
    public static readonly string[] componentNames = {
        "BoostPieceScore",
        "BoostRemovePiece",
        "BoostRemoveSelectedPiece",
        "BoostScoreMultiplier",
        "BoostWildcard",
        "CleanupPreviousRound",
        "DropPiece",
        "GameOverContinue",
        "GameOverGiveUp",
        "InputAction",
        "InputActionDropPieceListener",
        "InputActionGameOverContinueListener",
        "InputActionGameOverGiveUpListener",
        "InputActionMovePieceXListener",
        "MovePieceX",
        "PauseGame",
        "Processed",
        "ResolveBoard",
        "RestartRound",
        "ResumeGame",
        "StartRound"
    };

    /// <summary>
    /// Kept in the same order as componentNames, so componentTypes[6] is DropPieceComponent. A type
    /// placed out of order would make indices, names and types disagree.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(BoostPieceScoreComponent),
        typeof(BoostRemovePieceComponent),
        typeof(BoostRemoveSelectedPieceComponent),
        typeof(BoostScoreMultiplierComponent),
        typeof(BoostWildcardComponent),
        typeof(CleanupPreviousRoundComponent),
        typeof(DropPieceComponent),
        typeof(GameOverContinueComponent),
        typeof(GameOverGiveUpComponent),
        typeof(InputActionComponent),
        typeof(InputActionDropPieceListenerComponent),
        typeof(InputActionGameOverContinueListenerComponent),
        typeof(InputActionGameOverGiveUpListenerComponent),
        typeof(InputActionMovePieceXListenerComponent),
        typeof(MovePieceXComponent),
        typeof(PauseGameComponent),
        typeof(ProcessedComponent),
        typeof(ResolveBoardComponent),
        typeof(RestartRoundComponent),
        typeof(ResumeGameComponent),
        typeof(StartRoundComponent)
    };
}
