/// <summary>
/// Hands out one shared Entitas matcher per GameState component index, and each one selects
/// entities that carry that single component. It also offers four pass-through helpers for building
/// compound AllOf and AnyOf matchers. Every named property uses the same lazy pattern. On its first
/// read it asks Entitas.Matcher for an AllOf matcher over one index from GameStateComponentsLookup,
/// and casts the result to the concrete Matcher type so it can attach the lookup's componentNames
/// table. It then stores the matcher in a private static field and returns that same instance on
/// later reads. The static fields at the end are the only state: each starts null and, once filled,
/// is never cleared or replaced here, while the helpers cache nothing.
/// </summary>
public sealed class GameStateMatcher {

    /// <summary>
    /// Gives the matcher for entities that hold the BlockPieceScoreBoost component. Because it is
    /// AllOf over one index, the component is both necessary and sufficient: any other components
    /// on the entity have no effect on the result.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockPieceScoreBoost {
        get {
            // The null test is the only thing that decides whether to build, so the Entitas AllOf
            // call runs at most once per backing field in single-threaded use. Every read after
            // the first skips straight to the return.
            if (_matcherBlockPieceScoreBoost == null) {
                // The cast to the concrete Matcher type is needed because componentNames is
                // assigned through that type, not through the interface that AllOf returns. For
                // example, if the lookup gave this component index 0, the built matcher would hold
                // the single index 0.
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockPieceScoreBoost);
                // The names table is attached before the field is written, so the cached instance
                // already carries component names when any caller first receives it. Every
                // property shares this one table from the lookup, not a per-matcher copy.
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                // The field is assigned only after the matcher is fully set up. The null test
                // above therefore never skips a matcher that still lacks its names.
                _matcherBlockPieceScoreBoost = matcher;
            }

            // Returns the cached instance, so two reads of BlockPieceScoreBoost yield the same
            // object reference, not two equal matchers.
            return _matcherBlockPieceScoreBoost;
        }
    }

    /// <summary>
    /// Matches on the BlockPieceScoreBoostListener index alone, which is a different lookup index
    /// from BlockPieceScoreBoost. An entity with only BlockPieceScoreBoost fails this matcher, and
    /// an entity with only the listener component fails the one above.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockPieceScoreBoostListener {
        get {
            if (_matcherBlockPieceScoreBoostListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockPieceScoreBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockPieceScoreBoostListener = matcher;
            }

            return _matcherBlockPieceScoreBoostListener;
        }
    }

    /// <summary>
    /// Built exactly like BlockPieceScoreBoost but over its own lookup index and backing field. The
    /// two cached objects stay distinct, and reading one never builds or changes the other.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockRemovePieceBoost {
        get {
            if (_matcherBlockRemovePieceBoost == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockRemovePieceBoost);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockRemovePieceBoost = matcher;
            }

            return _matcherBlockRemovePieceBoost;
        }
    }

    /// <summary>
    /// Building this matcher touches only GameStateComponentsLookup, not any context or entity. It
    /// can therefore be read before any GameState entity exists, and the result is the same
    /// instance it would be later.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockRemovePieceBoostListener {
        get {
            if (_matcherBlockRemovePieceBoostListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockRemovePieceBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockRemovePieceBoostListener = matcher;
            }

            return _matcherBlockRemovePieceBoostListener;
        }
    }

    /// <summary>
    /// Each property writes only its own backing field. Reading BlockScoreMultiplierBoost leaves
    /// every other cached matcher, built or not, exactly as it was.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockScoreMultiplierBoost {
        get {
            if (_matcherBlockScoreMultiplierBoost == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockScoreMultiplierBoost);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockScoreMultiplierBoost = matcher;
            }

            return _matcherBlockScoreMultiplierBoost;
        }
    }

    /// <summary>
    /// Pairs with BlockScoreMultiplierBoost by name only. The two are separate single-index
    /// matchers, and an entity must carry this listener component itself to match.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockScoreMultiplierBoostListener {
        get {
            if (_matcherBlockScoreMultiplierBoostListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockScoreMultiplierBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockScoreMultiplierBoostListener = matcher;
            }

            return _matcherBlockScoreMultiplierBoostListener;
        }
    }

    /// <summary>
    /// An entity that carries BlockWildcardBoost together with any mix of other components still
    /// matches, because AllOf with a single index checks nothing beyond that one component.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockWildcardBoost {
        get {
            if (_matcherBlockWildcardBoost == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockWildcardBoost);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockWildcardBoost = matcher;
            }

            return _matcherBlockWildcardBoost;
        }
    }

    /// <summary>
    /// Same lazy build as the matchers above. The first read creates the matcher, stores it in
    /// _matcherBlockWildcardBoostListener, and every later read returns that stored object.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockWildcardBoostListener {
        get {
            if (_matcherBlockWildcardBoostListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.BlockWildcardBoostListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockWildcardBoostListener = matcher;
            }

            return _matcherBlockWildcardBoostListener;
        }
    }

    /// <summary>
    /// If two indices on one entity both have matchers here, as Cascade and CascadeListener do,
    /// that entity matches both. Each matcher looks only at its own index, not at the absence of
    /// the others.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Cascade {
        get {
            if (_matcherCascade == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Cascade);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCascade = matcher;
            }

            return _matcherCascade;
        }
    }

    /// <summary>
    /// Selects entities carrying the CascadeListener component. Whether they also hold Cascade does
    /// not matter to this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CascadeListener {
        get {
            if (_matcherCascadeListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CascadeListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCascadeListener = matcher;
            }

            return _matcherCascadeListener;
        }
    }

    /// <summary>
    /// CheckGameOver has no Listener partner in this class, so only the plain component index has a
    /// ready-made matcher. A listener-style matcher for it would have to come from elsewhere.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CheckGameOver {
        get {
            // As in every property, a non-null field means the matcher was already built. Nothing
            // in this class sets a field back to null, so the rebuild path runs at most once.
            if (_matcherCheckGameOver == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CheckGameOver);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCheckGameOver = matcher;
            }

            return _matcherCheckGameOver;
        }
    }

    /// <summary>
    /// Matches entities holding Cooldown. It is distinct from MoveCooldown further down, which is a
    /// separate lookup index with its own matcher and field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Cooldown {
        get {
            if (_matcherCooldown == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Cooldown);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCooldown = matcher;
            }

            return _matcherCooldown;
        }
    }

    /// <summary>
    /// Listener partner of Cooldown by name. It is still a separate index, so an entity needs the
    /// CooldownListener component itself to match.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CooldownListener {
        get {
            if (_matcherCooldownListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CooldownListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCooldownListener = matcher;
            }

            return _matcherCooldownListener;
        }
    }

    /// <summary>
    /// Destroyed has no DestroyedListener here. The only listener matcher with Destroyed in its
    /// name is GameStateDestroyedListener, which uses a separate lookup index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                // Uses GameStateComponentsLookup.Destroyed as the only index. Whatever index the
                // lookup holds at first read is fixed into the cached matcher from then on.
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Destroyed);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Matches entities with GameOver. It uses a different index from CheckGameOver, so an entity
    /// with only one of the two matches only that one's matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameOver {
        get {
            if (_matcherGameOver == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameOver);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameOver = matcher;
            }

            return _matcherGameOver;
        }
    }

    /// <summary>
    /// Selects entities carrying GameOverListener, independent of whether GameOver itself is
    /// present on the same entity.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameOverListener {
        get {
            if (_matcherGameOverListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameOverListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameOverListener = matcher;
            }

            return _matcherGameOverListener;
        }
    }

    /// <summary>
    /// GamePaused is one of only two indices here that have both a Listener and a RemovedListener
    /// matcher; RequestSelectPiece is the other. All three GamePaused matchers use separate indices
    /// and so can select different entity sets.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GamePaused {
        get {
            if (_matcherGamePaused == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GamePaused);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePaused = matcher;
            }

            return _matcherGamePaused;
        }
    }

    /// <summary>
    /// Matches the GamePausedListener index alone. An entity carrying GamePausedRemovedListener but
    /// not this component does not match here.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GamePausedListener {
        get {
            if (_matcherGamePausedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GamePausedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePausedListener = matcher;
            }

            return _matcherGamePausedListener;
        }
    }

    /// <summary>
    /// Third matcher of the GamePaused family. It covers the GamePausedRemovedListener index on its
    /// own, separately from both GamePaused and GamePausedListener.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GamePausedRemovedListener {
        get {
            if (_matcherGamePausedRemovedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GamePausedRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePausedRemovedListener = matcher;
            }

            return _matcherGamePausedRemovedListener;
        }
    }

    /// <summary>
    /// Has no plain GameStateDestroyed matcher alongside it in this class. It matches only entities
    /// that carry the GameStateDestroyedListener component.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameStateDestroyedListener {
        get {
            if (_matcherGameStateDestroyedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameStateDestroyedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameStateDestroyedListener = matcher;
            }

            return _matcherGameStateDestroyedListener;
        }
    }

    /// <summary>
    /// Matches entities with Highscore. It is independent of the Score matcher, so an entity
    /// holding both components satisfies each of the two matchers separately.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Highscore {
        get {
            if (_matcherHighscore == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Highscore);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHighscore = matcher;
            }

            return _matcherHighscore;
        }
    }

    /// <summary>
    /// Listener matcher for the Highscore index. It is built lazily and cached in
    /// _matcherHighscoreListener like the rest.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> HighscoreListener {
        get {
            if (_matcherHighscoreListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.HighscoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHighscoreListener = matcher;
            }

            return _matcherHighscoreListener;
        }
    }

    /// <summary>
    /// LevelUpTimeInterval has no Listener matcher in this class, only this single-index one.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> LevelUpTimeInterval {
        get {
            if (_matcherLevelUpTimeInterval == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.LevelUpTimeInterval);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLevelUpTimeInterval = matcher;
            }

            return _matcherLevelUpTimeInterval;
        }
    }

    /// <summary>
    /// Matches entities holding LifetimeMultiplier. The cached object is shared by every caller, so
    /// code that changed it through the concrete type would change it for all of them.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> LifetimeMultiplier {
        get {
            if (_matcherLifetimeMultiplier == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.LifetimeMultiplier);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLifetimeMultiplier = matcher;
            }

            return _matcherLifetimeMultiplier;
        }
    }

    /// <summary>
    /// Listener partner of LifetimeMultiplier by name, built over its own lookup index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> LifetimeMultiplierListener {
        get {
            if (_matcherLifetimeMultiplierListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.LifetimeMultiplierListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLifetimeMultiplierListener = matcher;
            }

            return _matcherLifetimeMultiplierListener;
        }
    }

    /// <summary>
    /// LostCount has no Listener partner here. Only entities carrying LostCount itself match.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> LostCount {
        get {
            if (_matcherLostCount == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.LostCount);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLostCount = matcher;
            }

            return _matcherLostCount;
        }
    }

    /// <summary>
    /// MatchProxy, like LostCount, has no Listener matcher in this class.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> MatchProxy {
        get {
            if (_matcherMatchProxy == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MatchProxy);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMatchProxy = matcher;
            }

            return _matcherMatchProxy;
        }
    }

    /// <summary>
    /// Matches entities with MovablePieces. It is a single-index matcher with no Listener partner
    /// in this class.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> MovablePieces {
        get {
            if (_matcherMovablePieces == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MovablePieces);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMovablePieces = matcher;
            }

            return _matcherMovablePieces;
        }
    }

    /// <summary>
    /// MoveCooldown uses a separate index from Cooldown and has no Listener matcher of its own
    /// here.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> MoveCooldown {
        get {
            if (_matcherMoveCooldown == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MoveCooldown);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMoveCooldown = matcher;
            }

            return _matcherMoveCooldown;
        }
    }

    /// <summary>
    /// NextRoundFirstPieceScore has no Listener partner here. An entity is selected only by
    /// carrying this component.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> NextRoundFirstPieceScore {
        get {
            if (_matcherNextRoundFirstPieceScore == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.NextRoundFirstPieceScore);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherNextRoundFirstPieceScore = matcher;
            }

            return _matcherNextRoundFirstPieceScore;
        }
    }

    /// <summary>
    /// PendingBoostActivate and PendingMerge, the next matcher, are separate indices. An entity
    /// with both matches each, and an entity with one matches only that one.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PendingBoostActivate {
        get {
            if (_matcherPendingBoostActivate == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PendingBoostActivate);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPendingBoostActivate = matcher;
            }

            return _matcherPendingBoostActivate;
        }
    }

    /// <summary>
    /// Matches entities with PendingMerge. It has no Listener partner in this class.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PendingMerge {
        get {
            if (_matcherPendingMerge == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PendingMerge);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPendingMerge = matcher;
            }

            return _matcherPendingMerge;
        }
    }

    /// <summary>
    /// Opens the PieceScoreBoost group of matchers: InfoSeen, NoAdAvailable, Boosts and Unlocked,
    /// each with a Listener partner. The separate BlockPieceScoreBoost index near the top of the
    /// class is not part of this group.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostInfoSeen {
        get {
            if (_matcherPieceScoreBoostInfoSeen == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostInfoSeen = matcher;
            }

            return _matcherPieceScoreBoostInfoSeen;
        }
    }

    /// <summary>
    /// Selects entities with PieceScoreBoostInfoSeenListener. Holding PieceScoreBoostInfoSeen alone
    /// is not enough to match.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostInfoSeenListener {
        get {
            if (_matcherPieceScoreBoostInfoSeenListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostInfoSeenListener = matcher;
            }

            return _matcherPieceScoreBoostInfoSeenListener;
        }
    }

    /// <summary>
    /// Matches entities carrying PieceScoreBoostNoAdAvailable, using only that one lookup index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostNoAdAvailable {
        get {
            if (_matcherPieceScoreBoostNoAdAvailable == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostNoAdAvailable = matcher;
            }

            return _matcherPieceScoreBoostNoAdAvailable;
        }
    }

    /// <summary>
    /// Listener partner of PieceScoreBoostNoAdAvailable by name. It is a separate index with its
    /// own backing field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostNoAdAvailableListener {
        get {
            if (_matcherPieceScoreBoostNoAdAvailableListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostNoAdAvailableListener = matcher;
            }

            return _matcherPieceScoreBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Note the plural: PieceScoreBoosts is a different index from PieceScoreBoostInfoSeen,
    /// PieceScoreBoostNoAdAvailable and PieceScoreBoostUnlocked, so each of these matchers selects
    /// its own set.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoosts {
        get {
            if (_matcherPieceScoreBoosts == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoosts = matcher;
            }

            return _matcherPieceScoreBoosts;
        }
    }

    /// <summary>
    /// Matches the PieceScoreBoostsListener index alone. It is lazily built and cached like every
    /// other named matcher here.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostsListener {
        get {
            if (_matcherPieceScoreBoostsListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostsListener = matcher;
            }

            return _matcherPieceScoreBoostsListener;
        }
    }

    /// <summary>
    /// Matches entities with PieceScoreBoostUnlocked. An entity with PieceScoreBoosts but not this
    /// component is not selected.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostUnlocked {
        get {
            if (_matcherPieceScoreBoostUnlocked == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostUnlocked = matcher;
            }

            return _matcherPieceScoreBoostUnlocked;
        }
    }

    /// <summary>
    /// Listener partner of PieceScoreBoostUnlocked, built over its own index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostUnlockedListener {
        get {
            if (_matcherPieceScoreBoostUnlockedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PieceScoreBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostUnlockedListener = matcher;
            }

            return _matcherPieceScoreBoostUnlockedListener;
        }
    }

    /// <summary>
    /// Matches entities holding PurchasedBoosts. Like every named matcher here, it checks presence
    /// of the component only, not any value stored in it.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PurchasedBoosts {
        get {
            if (_matcherPurchasedBoosts == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PurchasedBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPurchasedBoosts = matcher;
            }

            return _matcherPurchasedBoosts;
        }
    }

    /// <summary>
    /// Listener partner of PurchasedBoosts by name, with its own separate lookup index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PurchasedBoostsListener {
        get {
            if (_matcherPurchasedBoostsListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PurchasedBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPurchasedBoostsListener = matcher;
            }

            return _matcherPurchasedBoostsListener;
        }
    }

    /// <summary>
    /// Opens the RemovePieceBoost group, which mirrors the PieceScoreBoost group member for member:
    /// InfoSeen, NoAdAvailable, Unlocked and their Listeners. BlockRemovePieceBoost near the top of
    /// the class is a separate index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RemovePieceBoostInfoSeen {
        get {
            if (_matcherRemovePieceBoostInfoSeen == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemovePieceBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemovePieceBoostInfoSeen = matcher;
            }

            return _matcherRemovePieceBoostInfoSeen;
        }
    }

    /// <summary>
    /// Selects entities with RemovePieceBoostInfoSeenListener, independent of
    /// RemovePieceBoostInfoSeen.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RemovePieceBoostInfoSeenListener {
        get {
            if (_matcherRemovePieceBoostInfoSeenListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemovePieceBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemovePieceBoostInfoSeenListener = matcher;
            }

            return _matcherRemovePieceBoostInfoSeenListener;
        }
    }

    /// <summary>
    /// Matches entities carrying RemovePieceBoostNoAdAvailable. It shares no index with the
    /// PieceScoreBoostNoAdAvailable matcher, so the two select independently.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RemovePieceBoostNoAdAvailable {
        get {
            if (_matcherRemovePieceBoostNoAdAvailable == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemovePieceBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemovePieceBoostNoAdAvailable = matcher;
            }

            return _matcherRemovePieceBoostNoAdAvailable;
        }
    }

    /// <summary>
    /// Listener partner of RemovePieceBoostNoAdAvailable, cached in its own field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RemovePieceBoostNoAdAvailableListener {
        get {
            if (_matcherRemovePieceBoostNoAdAvailableListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemovePieceBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemovePieceBoostNoAdAvailableListener = matcher;
            }

            return _matcherRemovePieceBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Matches entities with RemovePieceBoostUnlocked through a single-index AllOf built on first
    /// read.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RemovePieceBoostUnlocked {
        get {
            if (_matcherRemovePieceBoostUnlocked == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemovePieceBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemovePieceBoostUnlocked = matcher;
            }

            return _matcherRemovePieceBoostUnlocked;
        }
    }

    /// <summary>
    /// Listener partner of RemovePieceBoostUnlocked by name, built over its own index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RemovePieceBoostUnlockedListener {
        get {
            if (_matcherRemovePieceBoostUnlockedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemovePieceBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemovePieceBoostUnlockedListener = matcher;
            }

            return _matcherRemovePieceBoostUnlockedListener;
        }
    }

    /// <summary>
    /// RequestSelectPiece is the second index with both a Listener and a RemovedListener matcher;
    /// GamePaused is the first. Each of the three matches on its own index alone.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RequestSelectPiece {
        get {
            if (_matcherRequestSelectPiece == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSelectPiece);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSelectPiece = matcher;
            }

            return _matcherRequestSelectPiece;
        }
    }

    /// <summary>
    /// Matches the RequestSelectPieceListener index alone, not RequestSelectPiece or
    /// RequestSelectPieceRemovedListener.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RequestSelectPieceListener {
        get {
            if (_matcherRequestSelectPieceListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSelectPieceListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSelectPieceListener = matcher;
            }

            return _matcherRequestSelectPieceListener;
        }
    }

    /// <summary>
    /// Third matcher of the RequestSelectPiece family, over the RequestSelectPieceRemovedListener
    /// index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RequestSelectPieceRemovedListener {
        get {
            if (_matcherRequestSelectPieceRemovedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RequestSelectPieceRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestSelectPieceRemovedListener = matcher;
            }

            return _matcherRequestSelectPieceRemovedListener;
        }
    }

    /// <summary>
    /// Matches entities holding ResumeGameCountdown. It is a separate index from GamePaused, so the
    /// two matchers select independently.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ResumeGameCountdown {
        get {
            if (_matcherResumeGameCountdown == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ResumeGameCountdown);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResumeGameCountdown = matcher;
            }

            return _matcherResumeGameCountdown;
        }
    }

    /// <summary>
    /// Listener partner of ResumeGameCountdown, built lazily over its own lookup index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ResumeGameCountdownListener {
        get {
            if (_matcherResumeGameCountdownListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ResumeGameCountdownListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResumeGameCountdownListener = matcher;
            }

            return _matcherResumeGameCountdownListener;
        }
    }

    /// <summary>
    /// Matches entities with RoundStarted, built once and reused on every later read.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RoundStarted {
        get {
            if (_matcherRoundStarted == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RoundStarted);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStarted = matcher;
            }

            return _matcherRoundStarted;
        }
    }

    /// <summary>
    /// Listener partner of RoundStarted. An entity must carry RoundStartedListener itself to be
    /// selected.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RoundStartedListener {
        get {
            if (_matcherRoundStartedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RoundStartedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStartedListener = matcher;
            }

            return _matcherRoundStartedListener;
        }
    }

    /// <summary>
    /// Matches entities carrying SafeArea. Like every named matcher here, it ignores which other
    /// components the entity has.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> SafeArea {
        get {
            if (_matcherSafeArea == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.SafeArea);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherSafeArea = matcher;
            }

            return _matcherSafeArea;
        }
    }

    /// <summary>
    /// Listener partner of SafeArea by name, with its own backing field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> SafeAreaListener {
        get {
            if (_matcherSafeAreaListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.SafeAreaListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherSafeAreaListener = matcher;
            }

            return _matcherSafeAreaListener;
        }
    }

    /// <summary>
    /// Matches entities with Score. It is a separate index from Highscore and from
    /// NextRoundFirstPieceScore, so none of those matchers implies this one.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Score {
        get {
            if (_matcherScore == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Score);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScore = matcher;
            }

            return _matcherScore;
        }
    }

    /// <summary>
    /// Listener partner of Score. It is built over ScoreListener only, so an entity with Score but
    /// no ScoreListener is not matched.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreListener {
        get {
            if (_matcherScoreListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreListener = matcher;
            }

            return _matcherScoreListener;
        }
    }

    /// <summary>
    /// Opens the ScoreMultiplierBoost group, the third set of InfoSeen, NoAdAvailable, Boosts and
    /// Unlocked matchers with Listeners. BlockScoreMultiplierBoost near the top is a separate
    /// index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostInfoSeen {
        get {
            if (_matcherScoreMultiplierBoostInfoSeen == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostInfoSeen = matcher;
            }

            return _matcherScoreMultiplierBoostInfoSeen;
        }
    }

    /// <summary>
    /// Selects entities with ScoreMultiplierBoostInfoSeenListener, independent of the InfoSeen
    /// component itself.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostInfoSeenListener {
        get {
            if (_matcherScoreMultiplierBoostInfoSeenListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostInfoSeenListener = matcher;
            }

            return _matcherScoreMultiplierBoostInfoSeenListener;
        }
    }

    /// <summary>
    /// Matches entities carrying ScoreMultiplierBoostNoAdAvailable using only that index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostNoAdAvailable {
        get {
            if (_matcherScoreMultiplierBoostNoAdAvailable == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostNoAdAvailable = matcher;
            }

            return _matcherScoreMultiplierBoostNoAdAvailable;
        }
    }

    /// <summary>
    /// Listener partner of ScoreMultiplierBoostNoAdAvailable, cached in its own field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostNoAdAvailableListener {
        get {
            if (_matcherScoreMultiplierBoostNoAdAvailableListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostNoAdAvailableListener = matcher;
            }

            return _matcherScoreMultiplierBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Plural ScoreMultiplierBoosts is its own index, distinct from ScoreMultiplierBoostUnlocked
    /// and the InfoSeen and NoAdAvailable indices.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoosts {
        get {
            if (_matcherScoreMultiplierBoosts == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoosts = matcher;
            }

            return _matcherScoreMultiplierBoosts;
        }
    }

    /// <summary>
    /// Listener partner of ScoreMultiplierBoosts by name, built on first read.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostsListener {
        get {
            if (_matcherScoreMultiplierBoostsListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostsListener = matcher;
            }

            return _matcherScoreMultiplierBoostsListener;
        }
    }

    /// <summary>
    /// Matches entities with ScoreMultiplierBoostUnlocked, a single-index AllOf like the rest.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostUnlocked {
        get {
            if (_matcherScoreMultiplierBoostUnlocked == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostUnlocked = matcher;
            }

            return _matcherScoreMultiplierBoostUnlocked;
        }
    }

    /// <summary>
    /// Listener partner of ScoreMultiplierBoostUnlocked, with its own lookup index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostUnlockedListener {
        get {
            if (_matcherScoreMultiplierBoostUnlockedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostUnlockedListener = matcher;
            }

            return _matcherScoreMultiplierBoostUnlockedListener;
        }
    }

    /// <summary>
    /// ShowingAd has no Listener partner in this class. Only entities carrying ShowingAd match.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShowingAd {
        get {
            if (_matcherShowingAd == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShowingAd);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShowingAd = matcher;
            }

            return _matcherShowingAd;
        }
    }

    /// <summary>
    /// Tick has no Listener matcher here. The matcher is built on the first read and reused after
    /// that.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Tick {
        get {
            if (_matcherTick == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Tick);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTick = matcher;
            }

            return _matcherTick;
        }
    }

    /// <summary>
    /// Matches entities holding TotalXpEvents. It is independent of XpLevel, which has its own
    /// index and matcher at the end of the list.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TotalXpEvents {
        get {
            if (_matcherTotalXpEvents == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TotalXpEvents);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTotalXpEvents = matcher;
            }

            return _matcherTotalXpEvents;
        }
    }

    /// <summary>
    /// Listener partner of TotalXpEvents by name, cached in its own backing field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TotalXpEventsListener {
        get {
            if (_matcherTotalXpEventsListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TotalXpEventsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTotalXpEventsListener = matcher;
            }

            return _matcherTotalXpEventsListener;
        }
    }

    /// <summary>
    /// Matches entities with TutorialComplete. TutorialCompleteTracked below is a different index,
    /// so an entity with only one of them matches only that one's matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TutorialComplete {
        get {
            if (_matcherTutorialComplete == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialComplete);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialComplete = matcher;
            }

            return _matcherTutorialComplete;
        }
    }

    /// <summary>
    /// Listener partner of TutorialComplete, built over the TutorialCompleteListener index only.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TutorialCompleteListener {
        get {
            if (_matcherTutorialCompleteListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialCompleteListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialCompleteListener = matcher;
            }

            return _matcherTutorialCompleteListener;
        }
    }

    /// <summary>
    /// Matches entities carrying TutorialCompleteTracked, separately from TutorialComplete.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TutorialCompleteTracked {
        get {
            if (_matcherTutorialCompleteTracked == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialCompleteTracked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialCompleteTracked = matcher;
            }

            return _matcherTutorialCompleteTracked;
        }
    }

    /// <summary>
    /// Listener partner of TutorialCompleteTracked, with its own backing field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TutorialCompleteTrackedListener {
        get {
            if (_matcherTutorialCompleteTrackedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TutorialCompleteTrackedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialCompleteTrackedListener = matcher;
            }

            return _matcherTutorialCompleteTrackedListener;
        }
    }

    /// <summary>
    /// Matches entities with WaitingForUserInput, built once through the shared lazy pattern.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WaitingForUserInput {
        get {
            if (_matcherWaitingForUserInput == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WaitingForUserInput);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWaitingForUserInput = matcher;
            }

            return _matcherWaitingForUserInput;
        }
    }

    /// <summary>
    /// Listener partner of WaitingForUserInput. It checks the WaitingForUserInputListener index
    /// alone.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WaitingForUserInputListener {
        get {
            if (_matcherWaitingForUserInputListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WaitingForUserInputListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWaitingForUserInputListener = matcher;
            }

            return _matcherWaitingForUserInputListener;
        }
    }

    /// <summary>
    /// Opens the WildcardBoost group, the fourth set of InfoSeen, NoAdAvailable, Boosts and
    /// Unlocked matchers with Listeners. BlockWildcardBoost near the top is a separate index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoostInfoSeen {
        get {
            if (_matcherWildcardBoostInfoSeen == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoostInfoSeen);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoostInfoSeen = matcher;
            }

            return _matcherWildcardBoostInfoSeen;
        }
    }

    /// <summary>
    /// Selects entities with WildcardBoostInfoSeenListener, independent of WildcardBoostInfoSeen.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoostInfoSeenListener {
        get {
            if (_matcherWildcardBoostInfoSeenListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoostInfoSeenListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoostInfoSeenListener = matcher;
            }

            return _matcherWildcardBoostInfoSeenListener;
        }
    }

    /// <summary>
    /// Matches entities carrying WildcardBoostNoAdAvailable by that single index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoostNoAdAvailable {
        get {
            if (_matcherWildcardBoostNoAdAvailable == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoostNoAdAvailable);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoostNoAdAvailable = matcher;
            }

            return _matcherWildcardBoostNoAdAvailable;
        }
    }

    /// <summary>
    /// Listener partner of WildcardBoostNoAdAvailable, cached in its own field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoostNoAdAvailableListener {
        get {
            if (_matcherWildcardBoostNoAdAvailableListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoostNoAdAvailableListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoostNoAdAvailableListener = matcher;
            }

            return _matcherWildcardBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Plural WildcardBoosts is its own index, distinct from WildcardBoostUnlocked and the other
    /// Wildcard indices.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoosts {
        get {
            if (_matcherWildcardBoosts == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoosts);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoosts = matcher;
            }

            return _matcherWildcardBoosts;
        }
    }

    /// <summary>
    /// Listener partner of WildcardBoosts, built lazily like the rest.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoostsListener {
        get {
            if (_matcherWildcardBoostsListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoostsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoostsListener = matcher;
            }

            return _matcherWildcardBoostsListener;
        }
    }

    /// <summary>
    /// Matches entities holding WildcardBoostUnlocked through a single-index AllOf.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoostUnlocked {
        get {
            if (_matcherWildcardBoostUnlocked == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoostUnlocked);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoostUnlocked = matcher;
            }

            return _matcherWildcardBoostUnlocked;
        }
    }

    /// <summary>
    /// Listener partner of WildcardBoostUnlocked by name, with its own lookup index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WildcardBoostUnlockedListener {
        get {
            if (_matcherWildcardBoostUnlockedListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WildcardBoostUnlockedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWildcardBoostUnlockedListener = matcher;
            }

            return _matcherWildcardBoostUnlockedListener;
        }
    }

    /// <summary>
    /// Matches entities with XpLevel. It is the last of the named single-index matchers.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> XpLevel {
        get {
            if (_matcherXpLevel == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.XpLevel);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherXpLevel = matcher;
            }

            return _matcherXpLevel;
        }
    }

    /// <summary>
    /// Listener partner of XpLevel, built on first read and cached in _matcherXpLevelListener.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> XpLevelListener {
        get {
            if (_matcherXpLevelListener == null) {
                var matcher = (global::Entitas.Matcher<GameStateEntity>)global::Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.XpLevelListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherXpLevelListener = matcher;
            }

            return _matcherXpLevelListener;
        }
    }

    /// <summary>
    /// Builds a fresh all-of matcher from raw indices on every call, with no caching and no
    /// componentNames set by this class. For example, AllOf(GameStateComponentsLookup.Score,
    /// GameStateComponentsLookup.Highscore) selects only entities that hold both components. It
    /// returns the narrower IAllOfMatcher type rather than IMatcher.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameStateEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<GameStateEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as the cached properties above, into a new all-of matcher
    /// by handing them to Entitas. Each call creates a new object, and the matchers passed in are
    /// not stored by this class.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameStateEntity> AllOf(params Entitas.IMatcher<GameStateEntity>[] matchers) {
        return Entitas.Matcher<GameStateEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Builds a fresh any-of matcher from raw indices on each call.
    /// AnyOf(GameStateComponentsLookup.Score, GameStateComponentsLookup.Highscore) selects an
    /// entity holding either one, including one that holds only Highscore.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameStateEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<GameStateEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Any-of counterpart of the matcher-combining AllOf. It forwards to Entitas and keeps nothing,
    /// so repeated calls with the same arguments give separate objects.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameStateEntity> AnyOf(params Entitas.IMatcher<GameStateEntity>[] matchers) {
        return Entitas.Matcher<GameStateEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Start of the backing caches, one per named property. Each stays null until its property is
    /// first read and is only ever assigned there, once.
    /// </summary>
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockPieceScoreBoost;
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockPieceScoreBoostListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockRemovePieceBoost;
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockRemovePieceBoostListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockScoreMultiplierBoost;
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockScoreMultiplierBoostListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockWildcardBoost;
    private static Entitas.IMatcher<GameStateEntity> _matcherBlockWildcardBoostListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherCascade;
    private static Entitas.IMatcher<GameStateEntity> _matcherCascadeListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherCheckGameOver;
    private static Entitas.IMatcher<GameStateEntity> _matcherCooldown;
    private static Entitas.IMatcher<GameStateEntity> _matcherCooldownListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherDestroyed;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameOver;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameOverListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherGamePaused;
    private static Entitas.IMatcher<GameStateEntity> _matcherGamePausedListener;
    /// <summary>
    /// Backs GamePausedRemovedListener. Like every field here, it is static, so the cached matcher
    /// lives as long as the type does and is shared by all callers.
    /// </summary>
    private static Entitas.IMatcher<GameStateEntity> _matcherGamePausedRemovedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameStateDestroyedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherHighscore;
    private static Entitas.IMatcher<GameStateEntity> _matcherHighscoreListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherLevelUpTimeInterval;
    private static Entitas.IMatcher<GameStateEntity> _matcherLifetimeMultiplier;
    private static Entitas.IMatcher<GameStateEntity> _matcherLifetimeMultiplierListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherLostCount;
    private static Entitas.IMatcher<GameStateEntity> _matcherMatchProxy;
    private static Entitas.IMatcher<GameStateEntity> _matcherMovablePieces;
    private static Entitas.IMatcher<GameStateEntity> _matcherMoveCooldown;
    private static Entitas.IMatcher<GameStateEntity> _matcherNextRoundFirstPieceScore;
    private static Entitas.IMatcher<GameStateEntity> _matcherPendingBoostActivate;
    private static Entitas.IMatcher<GameStateEntity> _matcherPendingMerge;
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostInfoSeen;
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostInfoSeenListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostNoAdAvailable;
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostNoAdAvailableListener;
    /// <summary>
    /// Backs PieceScoreBoosts, the plural name, not PieceScoreBoostUnlocked two fields below. When
    /// adding a matcher, keep each property's null test, assignment and return on the same field.
    /// </summary>
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoosts;
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostsListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostUnlocked;
    private static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostUnlockedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherPurchasedBoosts;
    private static Entitas.IMatcher<GameStateEntity> _matcherPurchasedBoostsListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherRemovePieceBoostInfoSeen;
    private static Entitas.IMatcher<GameStateEntity> _matcherRemovePieceBoostInfoSeenListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherRemovePieceBoostNoAdAvailable;
    private static Entitas.IMatcher<GameStateEntity> _matcherRemovePieceBoostNoAdAvailableListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherRemovePieceBoostUnlocked;
    private static Entitas.IMatcher<GameStateEntity> _matcherRemovePieceBoostUnlockedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherRequestSelectPiece;
    private static Entitas.IMatcher<GameStateEntity> _matcherRequestSelectPieceListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherRequestSelectPieceRemovedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherResumeGameCountdown;
    private static Entitas.IMatcher<GameStateEntity> _matcherResumeGameCountdownListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherRoundStarted;
    private static Entitas.IMatcher<GameStateEntity> _matcherRoundStartedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherSafeArea;
    private static Entitas.IMatcher<GameStateEntity> _matcherSafeAreaListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherScore;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostInfoSeen;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostInfoSeenListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostNoAdAvailable;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostNoAdAvailableListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoosts;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostsListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostUnlocked;
    private static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostUnlockedListener;
    /// <summary>
    /// Backs ShowingAd. Its property reads and writes only this field, as every property does with
    /// its own.
    /// </summary>
    private static Entitas.IMatcher<GameStateEntity> _matcherShowingAd;
    private static Entitas.IMatcher<GameStateEntity> _matcherTick;
    private static Entitas.IMatcher<GameStateEntity> _matcherTotalXpEvents;
    private static Entitas.IMatcher<GameStateEntity> _matcherTotalXpEventsListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherTutorialComplete;
    private static Entitas.IMatcher<GameStateEntity> _matcherTutorialCompleteListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherTutorialCompleteTracked;
    private static Entitas.IMatcher<GameStateEntity> _matcherTutorialCompleteTrackedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherWaitingForUserInput;
    private static Entitas.IMatcher<GameStateEntity> _matcherWaitingForUserInputListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoostInfoSeen;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoostInfoSeenListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoostNoAdAvailable;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoostNoAdAvailableListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoosts;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoostsListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoostUnlocked;
    private static Entitas.IMatcher<GameStateEntity> _matcherWildcardBoostUnlockedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherXpLevel;
    /// <summary>
    /// Last backing cache, for XpLevelListener. A new component matcher needs both a property of
    /// the same pattern above and its own field here.
    /// </summary>
    private static Entitas.IMatcher<GameStateEntity> _matcherXpLevelListener;
}
