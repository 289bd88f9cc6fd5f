/// <summary>
/// Supplies one cached matcher per input-action component, each selecting entities that have that
/// single component, plus AllOf and AnyOf helpers for combined matchers. On first read, each
/// property builds its matcher from the component's lookup index. It attaches the lookup's
/// componentNames so the matcher reports names instead of bare numbers, stores the matcher in its
/// static field and returns that same instance on every later read. The input-action systems pass
/// these matchers to CreateCollector to choose which newly tagged entities they react to.
/// </summary>
public sealed class InputActionMatcher {
    /// <summary>
    /// Each static field holds one lazily built matcher and stays null until its property is first
    /// read; after that, all callers share the instance.
    /// </summary>
    static Entitas.IMatcher<InputActionEntity> _matcherBoostPieceScore;
    static Entitas.IMatcher<InputActionEntity> _matcherBoostRemovePiece;
    static Entitas.IMatcher<InputActionEntity> _matcherBoostRemoveSelectedPiece;
    static Entitas.IMatcher<InputActionEntity> _matcherBoostScoreMultiplier;
    static Entitas.IMatcher<InputActionEntity> _matcherBoostWildcard;
    static Entitas.IMatcher<InputActionEntity> _matcherCleanupPreviousRound;
    static Entitas.IMatcher<InputActionEntity> _matcherDropPiece;
    static Entitas.IMatcher<InputActionEntity> _matcherGameOverContinue;
    static Entitas.IMatcher<InputActionEntity> _matcherGameOverGiveUp;
    static Entitas.IMatcher<InputActionEntity> _matcherInputAction;
    static Entitas.IMatcher<InputActionEntity> _matcherInputActionDropPieceListener;
    static Entitas.IMatcher<InputActionEntity> _matcherInputActionGameOverContinueListener;
    static Entitas.IMatcher<InputActionEntity> _matcherInputActionGameOverGiveUpListener;
    static Entitas.IMatcher<InputActionEntity> _matcherInputActionMovePieceXListener;
    static Entitas.IMatcher<InputActionEntity> _matcherMovePieceX;
    static Entitas.IMatcher<InputActionEntity> _matcherPauseGame;
    static Entitas.IMatcher<InputActionEntity> _matcherProcessed;
    static Entitas.IMatcher<InputActionEntity> _matcherResolveBoard;
    static Entitas.IMatcher<InputActionEntity> _matcherRestartRound;
    static Entitas.IMatcher<InputActionEntity> _matcherResumeGame;
    static Entitas.IMatcher<InputActionEntity> _matcherStartRound;
    /// <summary>
    /// Index 0: matches entities holding the BoostPieceScore component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> BoostPieceScore {
        get {
            // Only the first read enters this block; later reads go straight to the return with
            // the stored instance.
            if (_matcherBoostPieceScore == null) {
                // AllOf yields the interface type, and the cast to the concrete Matcher gives
                // access to its componentNames field.
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostPieceScore);
                // With names attached, the matcher describes itself as BoostPieceScore rather than
                // as index 0.
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                // Stored before returning so that the next read takes the cached path.
                _matcherBoostPieceScore = matcher;
            }

            return _matcherBoostPieceScore;
        }
    }

    /// <summary>
    /// Index 1: matches entities made by CreateBoostRemovePiece, since that extension sets the
    /// isBoostRemovePiece flag.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> BoostRemovePiece {
        get {
            if (_matcherBoostRemovePiece == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostRemovePiece);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherBoostRemovePiece = matcher;
            }

            return _matcherBoostRemovePiece;
        }
    }

    /// <summary>
    /// Index 2: matches entities made by CreateBoostRemoveSelectedPiece, which add the component
    /// carrying the chosen x and y.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> BoostRemoveSelectedPiece {
        get {
            if (_matcherBoostRemoveSelectedPiece == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostRemoveSelectedPiece);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherBoostRemoveSelectedPiece = matcher;
            }

            return _matcherBoostRemoveSelectedPiece;
        }
    }

    /// <summary>
    /// Index 3: matches entities holding the BoostScoreMultiplier component, built and cached the
    /// same way as the other matchers.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> BoostScoreMultiplier {
        get {
            if (_matcherBoostScoreMultiplier == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostScoreMultiplier);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherBoostScoreMultiplier = matcher;
            }

            return _matcherBoostScoreMultiplier;
        }
    }

    /// <summary>
    /// Index 4: matches entities made by CreateBoostWildcard, since that extension sets the
    /// isBoostWildcard flag.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> BoostWildcard {
        get {
            if (_matcherBoostWildcard == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostWildcard);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherBoostWildcard = matcher;
            }

            return _matcherBoostWildcard;
        }
    }

    /// <summary>
    /// Index 5: matches entities holding the CleanupPreviousRound component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> CleanupPreviousRound {
        get {
            if (_matcherCleanupPreviousRound == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.CleanupPreviousRound);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherCleanupPreviousRound = matcher;
            }

            return _matcherCleanupPreviousRound;
        }
    }

    /// <summary>
    /// Index 6: the trigger DropPieceInputActionSystem collects on. It matches entities made by
    /// CreateDropPiece, which carry a piece id and an X position.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> DropPiece {
        get {
            if (_matcherDropPiece == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.DropPiece);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherDropPiece = matcher;
            }

            return _matcherDropPiece;
        }
    }

    /// <summary>
    /// Index 7: the trigger GameOverContinueInputActionSystem collects on. It matches entities made
    /// by CreateGameOverContinue.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> GameOverContinue {
        get {
            if (_matcherGameOverContinue == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.GameOverContinue);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherGameOverContinue = matcher;
            }

            return _matcherGameOverContinue;
        }
    }

    /// <summary>
    /// Index 8: the trigger GameOverGiveUpInputActionSystem collects on. It matches entities made
    /// by CreateGameOverGiveUp.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> GameOverGiveUp {
        get {
            if (_matcherGameOverGiveUp == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.GameOverGiveUp);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherGameOverGiveUp = matcher;
            }

            return _matcherGameOverGiveUp;
        }
    }

    /// <summary>
    /// Index 9: since each Create extension above sets isInputAction, this matcher spans every kind
    /// of action rather than a single one.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> InputAction {
        get {
            if (_matcherInputAction == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.InputAction);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherInputAction = matcher;
            }

            return _matcherInputAction;
        }
    }

    /// <summary>
    /// Index 10: matches entities holding the InputActionDropPieceListener component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> InputActionDropPieceListener {
        get {
            if (_matcherInputActionDropPieceListener == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.InputActionDropPieceListener);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherInputActionDropPieceListener = matcher;
            }

            return _matcherInputActionDropPieceListener;
        }
    }

    /// <summary>
    /// Index 11: matches entities holding the InputActionGameOverContinueListener component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> InputActionGameOverContinueListener {
        get {
            if (_matcherInputActionGameOverContinueListener == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.InputActionGameOverContinueListener);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherInputActionGameOverContinueListener = matcher;
            }

            return _matcherInputActionGameOverContinueListener;
        }
    }

    /// <summary>
    /// Index 12: matches entities holding the InputActionGameOverGiveUpListener component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> InputActionGameOverGiveUpListener {
        get {
            if (_matcherInputActionGameOverGiveUpListener == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.InputActionGameOverGiveUpListener);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherInputActionGameOverGiveUpListener = matcher;
            }

            return _matcherInputActionGameOverGiveUpListener;
        }
    }

    /// <summary>
    /// Index 13: matches entities holding the InputActionMovePieceXListener component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> InputActionMovePieceXListener {
        get {
            if (_matcherInputActionMovePieceXListener == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.InputActionMovePieceXListener);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherInputActionMovePieceXListener = matcher;
            }

            return _matcherInputActionMovePieceXListener;
        }
    }

    /// <summary>
    /// Index 14: the trigger MovePieceXInputActionSystem collects on. It matches entities made by
    /// CreateMovePieceX, which carry a target positionX.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> MovePieceX {
        get {
            if (_matcherMovePieceX == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.MovePieceX);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherMovePieceX = matcher;
            }

            return _matcherMovePieceX;
        }
    }

    /// <summary>
    /// Index 15: matches entities holding the PauseGame component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> PauseGame {
        get {
            if (_matcherPauseGame == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.PauseGame);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherPauseGame = matcher;
            }

            return _matcherPauseGame;
        }
    }

    /// <summary>
    /// Index 16: matches entities holding the Processed component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> Processed {
        get {
            if (_matcherProcessed == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.Processed);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherProcessed = matcher;
            }

            return _matcherProcessed;
        }
    }

    /// <summary>
    /// Index 17: the trigger ResolveBoardInputActionSystem collects on. It matches entities holding
    /// ResolveBoard.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> ResolveBoard {
        get {
            if (_matcherResolveBoard == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.ResolveBoard);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherResolveBoard = matcher;
            }

            return _matcherResolveBoard;
        }
    }

    /// <summary>
    /// Index 18: the trigger RestartRoundInputActionSystem collects on. It matches entities holding
    /// RestartRound.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> RestartRound {
        get {
            if (_matcherRestartRound == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.RestartRound);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherRestartRound = matcher;
            }

            return _matcherRestartRound;
        }
    }

    /// <summary>
    /// Index 19: matches entities holding the ResumeGame component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> ResumeGame {
        get {
            if (_matcherResumeGame == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.ResumeGame);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherResumeGame = matcher;
            }

            return _matcherResumeGame;
        }
    }

    /// <summary>
    /// Index 20, the last index, which is one below TotalComponents (21): matches entities holding
    /// the StartRound component.
    /// </summary>
    public static Entitas.IMatcher<InputActionEntity> StartRound {
        get {
            if (_matcherStartRound == null) {
                var matcher = (Entitas.Matcher<InputActionEntity>)Entitas.Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.StartRound);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherStartRound = matcher;
            }

            return _matcherStartRound;
        }
    }

    /// <summary>
    /// Unlike the properties, these helpers build a new, uncached matcher on every call and attach
    /// no componentNames. For example, AllOf(InputActionComponentsLookup.InputAction,
    /// InputActionComponentsLookup.DropPiece) matches entities having both index 9 and index 6.
    /// </summary>
    public static Entitas.IAllOfMatcher<InputActionEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<InputActionEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, so AllOf(InputAction, MovePieceX) requires both the marker and a
    /// move target.
    /// </summary>
    public static Entitas.IAllOfMatcher<InputActionEntity> AllOf(params Entitas.IMatcher<InputActionEntity>[] matchers) {
        return Entitas.Matcher<InputActionEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities holding at least one of the listed indices; for example, AnyOf(7, 8) covers
    /// both game-over choices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<InputActionEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<InputActionEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Takes matchers instead of raw indices, and the returned interface can still be narrowed
    /// further, for example with NoneOf.
    /// </summary>
    public static Entitas.IAnyOfMatcher<InputActionEntity> AnyOf(params Entitas.IMatcher<InputActionEntity>[] matchers) {
        return Entitas.Matcher<InputActionEntity>.AnyOf(matchers);
    }
}
