/// <summary>
/// Maps each game-state component type to a fixed integer index. The constants, the componentNames
/// array and the componentTypes array are three parallel views of the same 87 slots, so slot 57 is
/// the constant Score, the name "Score" and typeof(ScoreComponent). Entitas stores and finds
/// components through indices like these, and TotalComponents gives how many slots exist. Indices
/// run without gaps from 0 to 86, so adding or removing a component shifts every later index, and
/// all three views must change together.
/// </summary>
public static class GameStateComponentsLookup {

    /// <summary>
    /// Indices 0 to 7 pair each of four boost kinds (PieceScore, RemovePiece, ScoreMultiplier,
    /// Wildcard) with a Block component, and each listener comes directly after the component it
    /// pairs with.
    /// </summary>
    public const int BlockPieceScoreBoost = 0;
    public const int BlockPieceScoreBoostListener = 1;
    public const int BlockRemovePieceBoost = 2;
    public const int BlockRemovePieceBoostListener = 3;
    public const int BlockScoreMultiplierBoost = 4;
    public const int BlockScoreMultiplierBoostListener = 5;
    public const int BlockWildcardBoost = 6;
    public const int BlockWildcardBoostListener = 7;
    /// <summary>
    /// Most components have a matching Listener entry one index higher, as Cascade 8 and
    /// CascadeListener 9 do, so adding or dropping a listener moves the index of everything after
    /// it.
    /// </summary>
    public const int Cascade = 8;
    public const int CascadeListener = 9;
    /// <summary>
    /// CheckGameOver has no listener entry, so the next component, Cooldown, sits directly at 11.
    /// </summary>
    public const int CheckGameOver = 10;
    public const int Cooldown = 11;
    public const int CooldownListener = 12;
    /// <summary>
    /// Destroyed at 13 has no listener beside it; GameStateDestroyedListener sits at 19, after the
    /// GamePaused entries, where its name falls in the list.
    /// </summary>
    public const int Destroyed = 13;
    public const int GameOver = 14;
    public const int GameOverListener = 15;
    /// <summary>
    /// GamePaused owns two listener slots, 17 and 18, the second named for removal;
    /// RequestSelectPiece has the same three-slot shape, from 48 to 50.
    /// </summary>
    public const int GamePaused = 16;
    public const int GamePausedListener = 17;
    public const int GamePausedRemovedListener = 18;
    public const int GameStateDestroyedListener = 19;
    public const int Highscore = 20;
    public const int HighscoreListener = 21;
    public const int LevelUpTimeInterval = 22;
    public const int LifetimeMultiplier = 23;
    public const int LifetimeMultiplierListener = 24;
    /// <summary>
    /// Indices 25 to 31, LostCount through PendingMerge, form the longest run with no listener
    /// entries, so each sits just one slot after the one before.
    /// </summary>
    public const int LostCount = 25;
    public const int MatchProxy = 26;
    public const int MovablePieces = 27;
    public const int MoveCooldown = 28;
    public const int NextRoundFirstPieceScore = 29;
    public const int PendingBoostActivate = 30;
    public const int PendingMerge = 31;
    public const int PieceScoreBoostInfoSeen = 32;
    public const int PieceScoreBoostInfoSeenListener = 33;
    public const int PieceScoreBoostNoAdAvailable = 34;
    public const int PieceScoreBoostNoAdAvailableListener = 35;
    /// <summary>
    /// PieceScoreBoosts at 36 is a separate component from PieceScoreBoostUnlocked at 38, and each
    /// has its own listener at the next index.
    /// </summary>
    public const int PieceScoreBoosts = 36;
    public const int PieceScoreBoostsListener = 37;
    public const int PieceScoreBoostUnlocked = 38;
    public const int PieceScoreBoostUnlockedListener = 39;
    /// <summary>
    /// PurchasedBoosts at 40 sits between the PieceScore and RemovePiece boost groups, with its
    /// listener at 41.
    /// </summary>
    public const int PurchasedBoosts = 40;
    public const int PurchasedBoostsListener = 41;
    public const int RemovePieceBoostInfoSeen = 42;
    public const int RemovePieceBoostInfoSeenListener = 43;
    /// <summary>
    /// Index 44 is the component the RemovePieceBoostNoAdAvailable cleanup system matches on, so
    /// entities holding it are destroyed at each cleanup pass.
    /// </summary>
    public const int RemovePieceBoostNoAdAvailable = 44;
    public const int RemovePieceBoostNoAdAvailableListener = 45;
    public const int RemovePieceBoostUnlocked = 46;
    public const int RemovePieceBoostUnlockedListener = 47;
    public const int RequestSelectPiece = 48;
    public const int RequestSelectPieceListener = 49;
    public const int RequestSelectPieceRemovedListener = 50;
    public const int ResumeGameCountdown = 51;
    public const int ResumeGameCountdownListener = 52;
    public const int RoundStarted = 53;
    public const int RoundStartedListener = 54;
    public const int SafeArea = 55;
    public const int SafeAreaListener = 56;
    public const int Score = 57;
    public const int ScoreListener = 58;
    public const int ScoreMultiplierBoostInfoSeen = 59;
    public const int ScoreMultiplierBoostInfoSeenListener = 60;
    public const int ScoreMultiplierBoostNoAdAvailable = 61;
    public const int ScoreMultiplierBoostNoAdAvailableListener = 62;
    public const int ScoreMultiplierBoosts = 63;
    public const int ScoreMultiplierBoostsListener = 64;
    public const int ScoreMultiplierBoostUnlocked = 65;
    public const int ScoreMultiplierBoostUnlockedListener = 66;
    /// <summary>
    /// ShowingAd and Tick, at 67 and 68, are another adjacent pair with no listener entries.
    /// </summary>
    public const int ShowingAd = 67;
    public const int Tick = 68;
    public const int TotalXpEvents = 69;
    public const int TotalXpEventsListener = 70;
    /// <summary>
    /// TutorialComplete and TutorialCompleteTracked are distinct components, each with its own
    /// listener: 71 with 72, and 73 with 74.
    /// </summary>
    public const int TutorialComplete = 71;
    public const int TutorialCompleteListener = 72;
    public const int TutorialCompleteTracked = 73;
    public const int TutorialCompleteTrackedListener = 74;
    public const int WaitingForUserInput = 75;
    public const int WaitingForUserInputListener = 76;
    public const int WildcardBoostInfoSeen = 77;
    public const int WildcardBoostInfoSeenListener = 78;
    /// <summary>
    /// Index 79 is the component the WildcardBoostNoAdAvailable cleanup system matches on; its
    /// listener at 80 is a separate slot that the cleanup system's group does not use.
    /// </summary>
    public const int WildcardBoostNoAdAvailable = 79;
    public const int WildcardBoostNoAdAvailableListener = 80;
    public const int WildcardBoosts = 81;
    public const int WildcardBoostsListener = 82;
    public const int WildcardBoostUnlocked = 83;
    public const int WildcardBoostUnlockedListener = 84;
    public const int XpLevel = 85;
    public const int XpLevelListener = 86;

    /// <summary>
    /// Equals the highest index, XpLevelListener at 86, plus one; it is the number of slots, not a
    /// valid index, and both arrays below must have exactly this many entries.
    /// </summary>
    public const int TotalComponents = 87;

    /// <summary>
    /// Names as text, in the same order as the constants, so
    /// componentNames[GameStateComponentsLookup.Tick] is "Tick" (index 68); an entry out of place
    /// would label a slot with another component's name.
    /// </summary>
    public static readonly string[] componentNames = {
        "BlockPieceScoreBoost",
        "BlockPieceScoreBoostListener",
        "BlockRemovePieceBoost",
        "BlockRemovePieceBoostListener",
        "BlockScoreMultiplierBoost",
        "BlockScoreMultiplierBoostListener",
        "BlockWildcardBoost",
        "BlockWildcardBoostListener",
        "Cascade",
        "CascadeListener",
        "CheckGameOver",
        "Cooldown",
        "CooldownListener",
        "Destroyed",
        "GameOver",
        "GameOverListener",
        "GamePaused",
        "GamePausedListener",
        "GamePausedRemovedListener",
        "GameStateDestroyedListener",
        "Highscore",
        "HighscoreListener",
        "LevelUpTimeInterval",
        "LifetimeMultiplier",
        "LifetimeMultiplierListener",
        "LostCount",
        "MatchProxy",
        "MovablePieces",
        "MoveCooldown",
        "NextRoundFirstPieceScore",
        "PendingBoostActivate",
        "PendingMerge",
        "PieceScoreBoostInfoSeen",
        "PieceScoreBoostInfoSeenListener",
        "PieceScoreBoostNoAdAvailable",
        "PieceScoreBoostNoAdAvailableListener",
        "PieceScoreBoosts",
        "PieceScoreBoostsListener",
        "PieceScoreBoostUnlocked",
        "PieceScoreBoostUnlockedListener",
        "PurchasedBoosts",
        "PurchasedBoostsListener",
        "RemovePieceBoostInfoSeen",
        "RemovePieceBoostInfoSeenListener",
        "RemovePieceBoostNoAdAvailable",
        "RemovePieceBoostNoAdAvailableListener",
        "RemovePieceBoostUnlocked",
        "RemovePieceBoostUnlockedListener",
        "RequestSelectPiece",
        "RequestSelectPieceListener",
        "RequestSelectPieceRemovedListener",
        "ResumeGameCountdown",
        "ResumeGameCountdownListener",
        "RoundStarted",
        "RoundStartedListener",
        "SafeArea",
        "SafeAreaListener",
        "Score",
        "ScoreListener",
        "ScoreMultiplierBoostInfoSeen",
        "ScoreMultiplierBoostInfoSeenListener",
        "ScoreMultiplierBoostNoAdAvailable",
        "ScoreMultiplierBoostNoAdAvailableListener",
        "ScoreMultiplierBoosts",
        "ScoreMultiplierBoostsListener",
        "ScoreMultiplierBoostUnlocked",
        "ScoreMultiplierBoostUnlockedListener",
        "ShowingAd",
        "Tick",
        "TotalXpEvents",
        "TotalXpEventsListener",
        "TutorialComplete",
        "TutorialCompleteListener",
        "TutorialCompleteTracked",
        "TutorialCompleteTrackedListener",
        "WaitingForUserInput",
        "WaitingForUserInputListener",
        "WildcardBoostInfoSeen",
        "WildcardBoostInfoSeenListener",
        "WildcardBoostNoAdAvailable",
        "WildcardBoostNoAdAvailableListener",
        "WildcardBoosts",
        "WildcardBoostsListener",
        "WildcardBoostUnlocked",
        "WildcardBoostUnlockedListener",
        "XpLevel",
        "XpLevelListener"
    };

    /// <summary>
    /// Component classes in constant order: componentTypes[i] is the class whose instances occupy
    /// slot i, so componentTypes[0] is BlockPieceScoreBoostComponent and componentTypes[86] is
    /// XpLevelListenerComponent. Listener entries are ordinary component classes here and take
    /// slots like any other.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(BlockPieceScoreBoostComponent),
        typeof(BlockPieceScoreBoostListenerComponent),
        typeof(BlockRemovePieceBoostComponent),
        typeof(BlockRemovePieceBoostListenerComponent),
        typeof(BlockScoreMultiplierBoostComponent),
        typeof(BlockScoreMultiplierBoostListenerComponent),
        typeof(BlockWildcardBoostComponent),
        typeof(BlockWildcardBoostListenerComponent),
        typeof(CascadeComponent),
        typeof(CascadeListenerComponent),
        typeof(CheckGameOverComponent),
        typeof(CooldownComponent),
        typeof(CooldownListenerComponent),
        typeof(DestroyedComponent),
        typeof(GameOverComponent),
        typeof(GameOverListenerComponent),
        typeof(GamePausedComponent),
        typeof(GamePausedListenerComponent),
        typeof(GamePausedRemovedListenerComponent),
        typeof(GameStateDestroyedListenerComponent),
        typeof(HighscoreComponent),
        typeof(HighscoreListenerComponent),
        typeof(LevelUpTimeIntervalComponent),
        typeof(LifetimeMultiplierComponent),
        typeof(LifetimeMultiplierListenerComponent),
        typeof(LostCountComponent),
        typeof(MatchProxyComponent),
        typeof(MovablePiecesComponent),
        typeof(MoveCooldownComponent),
        typeof(NextRoundFirstPieceScoreComponent),
        typeof(PendingBoostActivateComponent),
        typeof(PendingMergeComponent),
        typeof(PieceScoreBoostInfoSeenComponent),
        typeof(PieceScoreBoostInfoSeenListenerComponent),
        typeof(PieceScoreBoostNoAdAvailableComponent),
        typeof(PieceScoreBoostNoAdAvailableListenerComponent),
        typeof(PieceScoreBoostsComponent),
        typeof(PieceScoreBoostsListenerComponent),
        typeof(PieceScoreBoostUnlockedComponent),
        typeof(PieceScoreBoostUnlockedListenerComponent),
        typeof(PurchasedBoostsComponent),
        typeof(PurchasedBoostsListenerComponent),
        typeof(RemovePieceBoostInfoSeenComponent),
        typeof(RemovePieceBoostInfoSeenListenerComponent),
        typeof(RemovePieceBoostNoAdAvailableComponent),
        typeof(RemovePieceBoostNoAdAvailableListenerComponent),
        typeof(RemovePieceBoostUnlockedComponent),
        typeof(RemovePieceBoostUnlockedListenerComponent),
        typeof(RequestSelectPieceComponent),
        typeof(RequestSelectPieceListenerComponent),
        typeof(RequestSelectPieceRemovedListenerComponent),
        typeof(ResumeGameCountdownComponent),
        typeof(ResumeGameCountdownListenerComponent),
        typeof(RoundStartedComponent),
        typeof(RoundStartedListenerComponent),
        typeof(SafeAreaComponent),
        typeof(SafeAreaListenerComponent),
        typeof(ScoreComponent),
        typeof(ScoreListenerComponent),
        typeof(ScoreMultiplierBoostInfoSeenComponent),
        typeof(ScoreMultiplierBoostInfoSeenListenerComponent),
        typeof(ScoreMultiplierBoostNoAdAvailableComponent),
        typeof(ScoreMultiplierBoostNoAdAvailableListenerComponent),
        typeof(ScoreMultiplierBoostsComponent),
        typeof(ScoreMultiplierBoostsListenerComponent),
        typeof(ScoreMultiplierBoostUnlockedComponent),
        typeof(ScoreMultiplierBoostUnlockedListenerComponent),
        typeof(ShowingAdComponent),
        typeof(TickComponent),
        typeof(TotalXpEventsComponent),
        typeof(TotalXpEventsListenerComponent),
        typeof(TutorialCompleteComponent),
        typeof(TutorialCompleteListenerComponent),
        typeof(TutorialCompleteTrackedComponent),
        typeof(TutorialCompleteTrackedListenerComponent),
        typeof(WaitingForUserInputComponent),
        typeof(WaitingForUserInputListenerComponent),
        typeof(WildcardBoostInfoSeenComponent),
        typeof(WildcardBoostInfoSeenListenerComponent),
        typeof(WildcardBoostNoAdAvailableComponent),
        typeof(WildcardBoostNoAdAvailableListenerComponent),
        typeof(WildcardBoostsComponent),
        typeof(WildcardBoostsListenerComponent),
        typeof(WildcardBoostUnlockedComponent),
        typeof(WildcardBoostUnlockedListenerComponent),
        typeof(XpLevelComponent),
        typeof(XpLevelListenerComponent)
    };
}
