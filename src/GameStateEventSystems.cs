/// <summary>
/// Builds the gameState event systems in order of event priority; they run in that order.
/// </summary>
public sealed class GameStateEventSystems : Feature {

    /// <summary>
    /// Every system gets the same contexts instance, so all of them work on one shared set of
    /// contexts. The constructor only registers systems, and the order of the Add calls alone fixes
    /// their run order.
    /// </summary>
    public GameStateEventSystems(Contexts contexts) {
        // RoundStartedEventSystem is registered first, so it runs before every other system here;
        // a new system's line should be chosen by when it must run.
        Add(new RoundStartedEventSystem(contexts));
        Add(new BlockPieceScoreBoostEventSystem(contexts));
        Add(new BlockRemovePieceBoostEventSystem(contexts));
        Add(new BlockScoreMultiplierBoostEventSystem(contexts));
        Add(new BlockWildcardBoostEventSystem(contexts));
        Add(new CascadeEventSystem(contexts));
        Add(new GameOverEventSystem(contexts));
        // GamePausedEventSystem runs directly before GamePausedRemovedEventSystem, and
        // RequestSelectPiece is paired the same way further down.
        Add(new GamePausedEventSystem(contexts));
        Add(new GamePausedRemovedEventSystem(contexts));
        Add(new HighscoreEventSystem(contexts));
        Add(new LifetimeMultiplierEventSystem(contexts));
        Add(new PieceScoreBoostInfoSeenEventSystem(contexts));
        Add(new PieceScoreBoostNoAdAvailableEventSystem(contexts));
        Add(new PieceScoreBoostsEventSystem(contexts));
        Add(new PieceScoreBoostUnlockedEventSystem(contexts));
        Add(new PurchasedBoostsEventSystem(contexts));
        Add(new RemovePieceBoostInfoSeenEventSystem(contexts));
        Add(new RemovePieceBoostNoAdAvailableEventSystem(contexts));
        Add(new RemovePieceBoostUnlockedEventSystem(contexts));
        Add(new RequestSelectPieceEventSystem(contexts));
        Add(new RequestSelectPieceRemovedEventSystem(contexts));
        Add(new ResumeGameCountdownEventSystem(contexts));
        Add(new SafeAreaEventSystem(contexts));
        Add(new ScoreEventSystem(contexts));
        Add(new ScoreMultiplierBoostInfoSeenEventSystem(contexts));
        Add(new ScoreMultiplierBoostNoAdAvailableEventSystem(contexts));
        Add(new ScoreMultiplierBoostsEventSystem(contexts));
        Add(new ScoreMultiplierBoostUnlockedEventSystem(contexts));
        Add(new TotalXpEventsEventSystem(contexts));
        Add(new TutorialCompleteEventSystem(contexts));
        Add(new TutorialCompleteTrackedEventSystem(contexts));
        Add(new WaitingForUserInputEventSystem(contexts));
        Add(new WildcardBoostInfoSeenEventSystem(contexts));
        Add(new WildcardBoostNoAdAvailableEventSystem(contexts));
        Add(new WildcardBoostsEventSystem(contexts));
        Add(new WildcardBoostUnlockedEventSystem(contexts));
        Add(new XpLevelEventSystem(contexts));
        // The alphabetical order of the lines above ends here: CooldownEventSystem and
        // GameStateDestroyedEventSystem come last, after every other system, so sorting this list
        // would move them earlier.
        Add(new CooldownEventSystem(contexts));
        // This is the final registration, so GameStateDestroyedEventSystem is the last to run.
        Add(new GameStateDestroyedEventSystem(contexts));
    }
}
