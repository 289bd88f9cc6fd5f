/// <summary>
/// Assigns each command component a fixed integer index, and stores that component's name and
/// System.Type at the same index. CommandContext passes the count and both arrays to its Entitas
/// base constructor, so all three must agree. A component's constant must equal its position in
/// componentNames and in componentTypes.
/// </summary>
public static class CommandComponentsLookup {

    /// <summary>
    /// Indices run from 0 to 20 with no gaps, in alphabetical order of component name; for example
    /// MovePieceX is 14, so componentNames[14] is "MovePieceX" and componentTypes[14] is
    /// MovePieceXComponent.
    /// </summary>
    public const int BoostPieceScore = 0;
    public const int BoostRemovePiece = 1;
    public const int BoostRemoveSelectedPiece = 2;
    public const int BoostScoreMultiplier = 3;
    public const int BoostWildcard = 4;
    public const int CleanupPreviousRound = 5;
    public const int Command = 6;
    public const int CommandDropPieceListener = 7;
    public const int CommandGameOverContinueListener = 8;
    public const int CommandGameOverGiveUpListener = 9;
    public const int CommandMovePieceXListener = 10;
    public const int DropPiece = 11;
    public const int GameOverContinue = 12;
    public const int GameOverGiveUp = 13;
    public const int MovePieceX = 14;
    public const int PauseGame = 15;
    public const int Processed = 16;
    public const int ResolveBoard = 17;
    public const int RestartRound = 18;
    public const int ResumeGame = 19;
    public const int StartRound = 20;

    /// <summary>
    /// Equals the highest index plus one and the length of both arrays, so adding a component means
    /// inserting it in both arrays and raising this count.
    /// </summary>
    public const int TotalComponents = 21;

    public static readonly string[] componentNames = {
        "BoostPieceScore",
        "BoostRemovePiece",
        "BoostRemoveSelectedPiece",
        "BoostScoreMultiplier",
        "BoostWildcard",
        "CleanupPreviousRound",
        "Command",
        "CommandDropPieceListener",
        "CommandGameOverContinueListener",
        "CommandGameOverGiveUpListener",
        "CommandMovePieceXListener",
        "DropPiece",
        "GameOverContinue",
        "GameOverGiveUp",
        "MovePieceX",
        "PauseGame",
        "Processed",
        "ResolveBoard",
        "RestartRound",
        "ResumeGame",
        "StartRound"
    };

    /// <summary>
    /// Entries must stay in the same order as componentNames, so componentTypes[i] is the type
    /// whose name is componentNames[i].
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(BoostPieceScoreComponent),
        typeof(BoostRemovePieceComponent),
        typeof(BoostRemoveSelectedPieceComponent),
        typeof(BoostScoreMultiplierComponent),
        typeof(BoostWildcardComponent),
        typeof(CleanupPreviousRoundComponent),
        typeof(CommandComponent),
        typeof(CommandDropPieceListenerComponent),
        typeof(CommandGameOverContinueListenerComponent),
        typeof(CommandGameOverGiveUpListenerComponent),
        typeof(CommandMovePieceXListenerComponent),
        typeof(DropPieceComponent),
        typeof(GameOverContinueComponent),
        typeof(GameOverGiveUpComponent),
        typeof(MovePieceXComponent),
        typeof(PauseGameComponent),
        typeof(ProcessedComponent),
        typeof(ResolveBoardComponent),
        typeof(RestartRoundComponent),
        typeof(ResumeGameComponent),
        typeof(StartRoundComponent)
    };
}
