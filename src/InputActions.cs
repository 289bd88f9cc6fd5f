/*
 * String names for game input actions. Some carry the GameKit Event attribute, and some declare
 * named payload fields with their types through DataField attributes, such as the int positionX on
 * MovePieceX.
 */
using GameKit;

public static class InputActions {

	public const string CLEANUP_PREVIOUS_ROUND					= "CleanupPreviousRound";
	public const string START_ROUND								= "StartRound";
	public const string RESOLVE_BOARD							= "ResolveBoard";

	[Event]
    [DataField("positionX", typeof(int))]
	public const string MOVE_PIECE_X							= "MovePieceX";

    /// <summary>
    /// DropPiece is an Event declaring two int fields, currentPieceId and positionX.
    /// </summary>
    [Event]
    [DataField("currentPieceId", typeof(int))]
    [DataField("positionX", typeof(int))]
	public const string DROP_PIECE								= "DropPiece";

    /// <summary>
    /// PauseGame declares a bool silent field but carries no Event attribute.
    /// </summary>
    [DataField("silent", typeof(bool))]
	public const string PAUSE_GAME								= "PauseGame";
	public const string RESUME_GAME								= "ResumeGame";
	public const string RESTART_ROUND							= "RestartRound";

	public const string BOOST_REMOVE_PIECE						= "BoostRemovePiece";

    /// <summary>
    /// Declares int x and y fields for this action.
    /// </summary>
    [DataField("x", typeof(int))]
    [DataField("y", typeof(int))]
    public const string BOOST_REMOVE_SELECTED_PIECE = "BoostRemoveSelectedPiece";
	public const string BOOST_SCORE_MULTIPLIER					= "BoostScoreMultiplier";
	/// <summary>
	/// The string value BoostPieceScore differs from the constant name, so any match by string must
	/// use BoostPieceScore.
	/// </summary>
	public const string BOOST_LEVEL_UP							= "BoostPieceScore";
	public const string BOOST_WILDCARD							= "BoostWildcard";

    [Event]
	public const string GAME_OVER_CONTINUE						= "GameOverContinue";
    [Event]
	public const string GAME_OVER_GIVE_UP						= "GameOverGiveUp";
}
