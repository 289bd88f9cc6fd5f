/// <summary>
/// Builds Entitas matchers that select command entities by their components. The four AllOf and
/// AnyOf helpers forward directly to Entitas.Matcher&lt;CommandEntity&gt;, while each named
/// property builds a one-component AllOf matcher on first read and caches it in a static field.
/// Cached matchers also receive CommandComponentsLookup.componentNames, so their component indices
/// can be shown by name. Every read after the first returns the same instance.
/// </summary>
public sealed class CommandMatcher {

    /// <summary>
    /// Forwards to Entitas.Matcher&lt;CommandEntity&gt;.AllOf. The result does not get
    /// componentNames set, unlike the cached properties below.
    /// </summary>
    public static Entitas.IAllOfMatcher<CommandEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<CommandEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers so that an entity must satisfy all of them.
    /// </summary>
    public static Entitas.IAllOfMatcher<CommandEntity> AllOf(params Entitas.IMatcher<CommandEntity>[] matchers) {
        return Entitas.Matcher<CommandEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a matcher that accepts an entity holding at least one of the given component indices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CommandEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<CommandEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Combines existing matchers so that matching any one of them is enough.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CommandEntity> AnyOf(params Entitas.IMatcher<CommandEntity>[] matchers) {
        return Entitas.Matcher<CommandEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Stays null until BoostPieceScore is first read, and afterwards holds the cached matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherBoostPieceScore;

    /// <summary>
    /// Selects entities that carry the BoostPieceScore component, whatever else they carry.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostPieceScore {
        get {
            // The null check makes construction happen once, so repeated reads allocate no new
            // matcher.
            if (_matcherBoostPieceScore == null) {
                // The cast to the concrete Matcher type is needed because componentNames is set on
                // that type, not through the IMatcher interface returned by AllOf.
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostPieceScore);
                // Gives the matcher the lookup's name table, so its indices can be turned into
                // component names.
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostPieceScore = matcher;
            }

            // Every read returns the same instance, so callers can keep and compare it by
            // reference.
            return _matcherBoostPieceScore;
        }
    }

    /// <summary>
    /// Cache for the BoostRemovePiece matcher, filled on first read.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherBoostRemovePiece;

    public static Entitas.IMatcher<CommandEntity> BoostRemovePiece {
        get {
            // Built once, in the same way as BoostPieceScore.
            if (_matcherBoostRemovePiece == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostRemovePiece);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostRemovePiece = matcher;
            }

            return _matcherBoostRemovePiece;
        }
    }

    /// <summary>
    /// Cache for the BoostRemoveSelectedPiece matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherBoostRemoveSelectedPiece;

    /// <summary>
    /// Matches on the component's presence only. The x and y values stored in it play no part in
    /// matching.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostRemoveSelectedPiece {
        get {
            if (_matcherBoostRemoveSelectedPiece == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostRemoveSelectedPiece);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostRemoveSelectedPiece = matcher;
            }

            return _matcherBoostRemoveSelectedPiece;
        }
    }

    /// <summary>
    /// Cache for the BoostScoreMultiplier matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherBoostScoreMultiplier;

    public static Entitas.IMatcher<CommandEntity> BoostScoreMultiplier {
        get {
            if (_matcherBoostScoreMultiplier == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostScoreMultiplier);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostScoreMultiplier = matcher;
            }

            return _matcherBoostScoreMultiplier;
        }
    }

    /// <summary>
    /// Cache for the BoostWildcard matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherBoostWildcard;

    public static Entitas.IMatcher<CommandEntity> BoostWildcard {
        get {
            if (_matcherBoostWildcard == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostWildcard);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostWildcard = matcher;
            }

            return _matcherBoostWildcard;
        }
    }

    /// <summary>
    /// Cache for the CleanupPreviousRound matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherCleanupPreviousRound;

    public static Entitas.IMatcher<CommandEntity> CleanupPreviousRound {
        get {
            if (_matcherCleanupPreviousRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CleanupPreviousRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCleanupPreviousRound = matcher;
            }

            return _matcherCleanupPreviousRound;
        }
    }

    /// <summary>
    /// Cache for the Command matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherCommand;

    /// <summary>
    /// Matches any entity carrying the Command component, including ones that also carry other
    /// command components.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Command {
        get {
            if (_matcherCommand == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Command);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommand = matcher;
            }

            return _matcherCommand;
        }
    }

    /// <summary>
    /// Cache for the matcher on the drop-piece listener component.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherCommandDropPieceListener;

    /// <summary>
    /// Matches entities that hold the listener component. An empty list left in place by
    /// removeComponentWhenEmpty set to false still matches.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> CommandDropPieceListener {
        get {
            if (_matcherCommandDropPieceListener == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CommandDropPieceListener);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommandDropPieceListener = matcher;
            }

            return _matcherCommandDropPieceListener;
        }
    }

    /// <summary>
    /// Cache for the game-over-continue listener matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherCommandGameOverContinueListener;

    public static Entitas.IMatcher<CommandEntity> CommandGameOverContinueListener {
        get {
            if (_matcherCommandGameOverContinueListener == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CommandGameOverContinueListener);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommandGameOverContinueListener = matcher;
            }

            return _matcherCommandGameOverContinueListener;
        }
    }

    /// <summary>
    /// Cache for the game-over-give-up listener matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherCommandGameOverGiveUpListener;

    public static Entitas.IMatcher<CommandEntity> CommandGameOverGiveUpListener {
        get {
            if (_matcherCommandGameOverGiveUpListener == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CommandGameOverGiveUpListener);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommandGameOverGiveUpListener = matcher;
            }

            return _matcherCommandGameOverGiveUpListener;
        }
    }

    /// <summary>
    /// Cache for the move-piece-x listener matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherCommandMovePieceXListener;

    public static Entitas.IMatcher<CommandEntity> CommandMovePieceXListener {
        get {
            if (_matcherCommandMovePieceXListener == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CommandMovePieceXListener);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommandMovePieceXListener = matcher;
            }

            return _matcherCommandMovePieceXListener;
        }
    }

    /// <summary>
    /// Cache for the DropPiece matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherDropPiece;

    /// <summary>
    /// Matches on the component's presence only. currentPieceId and positionX are not checked.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> DropPiece {
        get {
            if (_matcherDropPiece == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.DropPiece);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherDropPiece = matcher;
            }

            return _matcherDropPiece;
        }
    }

    /// <summary>
    /// Cache for the GameOverContinue matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherGameOverContinue;

    public static Entitas.IMatcher<CommandEntity> GameOverContinue {
        get {
            if (_matcherGameOverContinue == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.GameOverContinue);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherGameOverContinue = matcher;
            }

            return _matcherGameOverContinue;
        }
    }

    /// <summary>
    /// Cache for the GameOverGiveUp matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherGameOverGiveUp;

    public static Entitas.IMatcher<CommandEntity> GameOverGiveUp {
        get {
            if (_matcherGameOverGiveUp == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.GameOverGiveUp);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherGameOverGiveUp = matcher;
            }

            return _matcherGameOverGiveUp;
        }
    }

    /// <summary>
    /// Cache for the MovePieceX matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherMovePieceX;

    public static Entitas.IMatcher<CommandEntity> MovePieceX {
        get {
            if (_matcherMovePieceX == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.MovePieceX);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherMovePieceX = matcher;
            }

            return _matcherMovePieceX;
        }
    }

    /// <summary>
    /// Cache for the PauseGame matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherPauseGame;

    /// <summary>
    /// Matches paused entities whether silent is true or false.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> PauseGame {
        get {
            if (_matcherPauseGame == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.PauseGame);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherPauseGame = matcher;
            }

            return _matcherPauseGame;
        }
    }

    /// <summary>
    /// Cache for the Processed matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherProcessed;

    /// <summary>
    /// Built on first read and cached. The same instance is returned after that.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Processed {
        get {
            if (_matcherProcessed == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Processed);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherProcessed = matcher;
            }

            return _matcherProcessed;
        }
    }

    /// <summary>
    /// Cache for the ResolveBoard matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherResolveBoard;

    public static Entitas.IMatcher<CommandEntity> ResolveBoard {
        get {
            if (_matcherResolveBoard == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResolveBoard);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResolveBoard = matcher;
            }

            return _matcherResolveBoard;
        }
    }

    /// <summary>
    /// Cache for the RestartRound matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherRestartRound;

    public static Entitas.IMatcher<CommandEntity> RestartRound {
        get {
            if (_matcherRestartRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.RestartRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherRestartRound = matcher;
            }

            return _matcherRestartRound;
        }
    }

    /// <summary>
    /// Cache for the ResumeGame matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherResumeGame;

    public static Entitas.IMatcher<CommandEntity> ResumeGame {
        get {
            if (_matcherResumeGame == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResumeGame);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResumeGame = matcher;
            }

            return _matcherResumeGame;
        }
    }

    /// <summary>
    /// Cache for the StartRound matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherStartRound;

    public static Entitas.IMatcher<CommandEntity> StartRound {
        get {
            // Filled on first read, like every other property here. Each of these matchers names
            // exactly one component index.
            if (_matcherStartRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.StartRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherStartRound = matcher;
            }

            return _matcherStartRound;
        }
    }
}
