/*
 * Supplies reusable Entitas matchers over GameEntity, keyed by component indices from
 * GameComponentsLookup. The four static AllOf/AnyOf methods pass straight through to
 * Matcher<GameEntity> and build compound matchers on demand. Every named property follows one
 * pattern. On first read it builds an all-of matcher over a single component index, casts it to
 * the concrete Matcher<GameEntity> so it can attach the shared GameComponentsLookup.componentNames
 * array, and stores it in its own static field. Later reads return that field. No call order is
 * needed: any property may be read first, and nothing in this class resets a cache.
 */
using Entitas;

/// <summary>
/// Matchers for Game entities; the single-component ones are built lazily and cached in statics.
/// </summary>
public sealed class GameMatcher {

    /// <summary>
    /// Matches entities that hold every listed component index. For example, passing
    /// GameComponentsLookup.Health and GameComponentsLookup.MaxHealth matches only entities that
    /// have both. A new matcher is built on each call and is not cached, unlike the properties
    /// below.
    /// </summary>
    public static IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Joins the component indices of the given matchers into one all-of matcher. AllOf(Health,
    /// MaxHealth), using the cached properties, matches the same entities as the index form above,
    /// and the cached inputs themselves are not changed.
    /// </summary>
    public static IAllOfMatcher<GameEntity> AllOf(params IMatcher<GameEntity>[] matchers) {
        return Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that hold at least one listed index. With GameComponentsLookup.Landed and
    /// GameComponentsLookup.Dropping, an entity carrying only Dropping still matches. Like the
    /// other factory methods, it returns a fresh matcher on every call.
    /// </summary>
    public static IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher-based form of AnyOf, useful for joining cached single-component properties, such as
    /// AnyOf(Damage, DamageProxy), without handling raw indices. The returned any-of matcher can
    /// still take a NoneOf clause before it is used.
    /// </summary>
    public static IAnyOfMatcher<GameEntity> AnyOf(params IMatcher<GameEntity>[] matchers) {
        return Matcher<GameEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Backing cache for AffectedByMaxPiece. It is null until the getter first runs, then holds the
    /// one instance that every later read returns.
    /// </summary>
    static IMatcher<GameEntity> _matcherAffectedByMaxPiece;

    /// <summary>
    /// The property is typed as plain IMatcher, so callers cannot chain NoneOf or similar builder
    /// calls onto the shared cached instance without a cast. Compound queries go through the static
    /// factories instead.
    /// </summary>
    public static IMatcher<GameEntity> AffectedByMaxPiece {
        get {
            // This null check is the whole laziness mechanism. A matcher costs nothing until
            // something first reads the property, and the field is never set back to null in this
            // class.
            if (_matcherAffectedByMaxPiece == null) {
                // AllOf returns the IAllOfMatcher interface. The cast to the concrete
                // Matcher<GameEntity> is needed because componentNames is assigned on the class,
                // not through the interface.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AffectedByMaxPiece);
                // Attaching the names lets the matcher print component names instead of bare
                // integer indices when it is turned into a string, for example in logs. Matching
                // itself works on indices alone.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The field is written only after the names are set, so the single-threaded getter
                // always hands out a fully configured matcher.
                _matcherAffectedByMaxPiece = matcher;
            }

            // Every read after the first returns this same reference, so two reads of
            // AffectedByMaxPiece compare equal by reference.
            return _matcherAffectedByMaxPiece;
        }
    }

    /// <summary>
    /// Listener matchers use the same single-index pattern. A pair such as AffectedByMaxPiece and
    /// AffectedByMaxPieceListener keeps two separate caches because the two target different
    /// component indices.
    /// </summary>
    static IMatcher<GameEntity> _matcherAffectedByMaxPieceListener;

    public static IMatcher<GameEntity> AffectedByMaxPieceListener {
        get {
            if (_matcherAffectedByMaxPieceListener == null) {
                // Only the index differs from the getter above. Copying this block for a new
                // component needs both a new static field and a matching GameComponentsLookup
                // member, or the property will not compile.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AffectedByMaxPieceListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAffectedByMaxPieceListener = matcher;
            }

            return _matcherAffectedByMaxPieceListener;
        }
    }

    static IMatcher<GameEntity> _matcherAsset;

    public static IMatcher<GameEntity> Asset {
        get {
            // An all-of matcher over one index matches any entity carrying that component,
            // whatever else the entity holds; extra components never exclude it.
            if (_matcherAsset == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Asset);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static IMatcher<GameEntity> _matcherAssetListener;

    public static IMatcher<GameEntity> AssetListener {
        get {
            // Each getter checks only its own field. Building AssetListener here does nothing to
            // the Asset cache above, and the reverse also holds.
            if (_matcherAssetListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AssetListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAssetListener = matcher;
            }

            return _matcherAssetListener;
        }
    }

    static IMatcher<GameEntity> _matcherAttemptMerge;

    public static IMatcher<GameEntity> AttemptMerge {
        get {
            // Building inside the getter, rather than in a static initializer, means reading a
            // different property never allocates this matcher.
            if (_matcherAttemptMerge == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AttemptMerge);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAttemptMerge = matcher;
            }

            return _matcherAttemptMerge;
        }
    }

    static IMatcher<GameEntity> _matcherCollisionProxy;

    public static IMatcher<GameEntity> CollisionProxy {
        get {
            if (_matcherCollisionProxy == null) {
                // If componentNames were not assigned, the matcher would still select the same
                // entities; only its printed form would fall back to numeric indices.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CollisionProxy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollisionProxy = matcher;
            }

            return _matcherCollisionProxy;
        }
    }

    static IMatcher<GameEntity> _matcherCurrentPiece;

    public static IMatcher<GameEntity> CurrentPiece {
        get {
            if (_matcherCurrentPiece == null) {
                // Single-index matcher. GameMatcher.AllOf(CurrentPiece, Piece) yields a separate
                // two-index matcher and does not change this cached one.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentPiece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentPiece = matcher;
            }

            return _matcherCurrentPiece;
        }
    }

    static IMatcher<GameEntity> _matcherCurrentPieceListener;

    public static IMatcher<GameEntity> CurrentPieceListener {
        get {
            if (_matcherCurrentPieceListener == null) {
                // An entity must carry the listener component itself to match. Holding
                // CurrentPiece alone is not enough.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentPieceListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentPieceListener = matcher;
            }

            return _matcherCurrentPieceListener;
        }
    }

    static IMatcher<GameEntity> _matcherDamage;

    public static IMatcher<GameEntity> Damage {
        get {
            if (_matcherDamage == null) {
                // Damage and DamageProxy use distinct indices, so an entity carrying only
                // DamageProxy does not match this matcher. AnyOf(Damage, DamageProxy) accepts
                // either.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Damage);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamage = matcher;
            }

            return _matcherDamage;
        }
    }

    static IMatcher<GameEntity> _matcherDamageProxy;

    public static IMatcher<GameEntity> DamageProxy {
        get {
            if (_matcherDamageProxy == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.DamageProxy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamageProxy = matcher;
            }

            return _matcherDamageProxy;
        }
    }

    static IMatcher<GameEntity> _matcherDestroyed;

    public static IMatcher<GameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                // Typed to GameEntity, this matcher applies only to entities of the Game context.
                // The GamePaused systems below use GameStateMatcher for the GameState context
                // instead.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroyed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static IMatcher<GameEntity> _matcherDropping;

    public static IMatcher<GameEntity> Dropping {
        get {
            if (_matcherDropping == null) {
                // Trace: the first read finds _matcherDropping null, builds AllOf over the
                // Dropping index, names it, stores it and returns it. The second read skips
                // straight to the return and allocates nothing.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Dropping);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDropping = matcher;
            }

            return _matcherDropping;
        }
    }

    static IMatcher<GameEntity> _matcherGameDestroyedListener;

    public static IMatcher<GameEntity> GameDestroyedListener {
        get {
            if (_matcherGameDestroyedListener == null) {
                // The same lazy pattern applies. The shared componentNames array is assigned by
                // reference, so every cached matcher in this class points at the one lookup array.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameDestroyedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameDestroyedListener = matcher;
            }

            return _matcherGameDestroyedListener;
        }
    }

    static IMatcher<GameEntity> _matcherGameOverExplode;

    public static IMatcher<GameEntity> GameOverExplode {
        get {
            if (_matcherGameOverExplode == null) {
                // Tests presence of the component only. There is no value here to filter on.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameOverExplode);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameOverExplode = matcher;
            }

            return _matcherGameOverExplode;
        }
    }

    static IMatcher<GameEntity> _matcherHealth;

    public static IMatcher<GameEntity> Health {
        get {
            if (_matcherHealth == null) {
                // Matches on presence alone, so an entity whose Health value is zero or negative
                // still matches. Any value checks have to happen wherever the matcher is used.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Health);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealth = matcher;
            }

            return _matcherHealth;
        }
    }

    static IMatcher<GameEntity> _matcherHealthListener;

    public static IMatcher<GameEntity> HealthListener {
        get {
            if (_matcherHealthListener == null) {
                // Separate from Health. Adding HealthListener to an entity makes it match here
                // even if that entity has no Health component.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.HealthListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealthListener = matcher;
            }

            return _matcherHealthListener;
        }
    }

    static IMatcher<GameEntity> _matcherId;

    public static IMatcher<GameEntity> Id {
        get {
            if (_matcherId == null) {
                // Tests only that an Id component is present. It does not compare id values, so it
                // cannot pick out one entity by its id.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Id);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherId = matcher;
            }

            return _matcherId;
        }
    }

    static IMatcher<GameEntity> _matcherLanded;

    public static IMatcher<GameEntity> Landed {
        get {
            if (_matcherLanded == null) {
                // Landed and Dropping are independent indices, so an entity carrying both
                // components matches both matchers.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Landed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLanded = matcher;
            }

            return _matcherLanded;
        }
    }

    static IMatcher<GameEntity> _matcherLandedListener;

    public static IMatcher<GameEntity> LandedListener {
        get {
            if (_matcherLandedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LandedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLandedListener = matcher;
            }

            return _matcherLandedListener;
        }
    }

    static IMatcher<GameEntity> _matcherMaxHealth;

    public static IMatcher<GameEntity> MaxHealth {
        get {
            if (_matcherMaxHealth == null) {
                // Independent of Health: an entity with MaxHealth but no Health matches here and
                // not there.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.MaxHealth);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMaxHealth = matcher;
            }

            return _matcherMaxHealth;
        }
    }

    static IMatcher<GameEntity> _matcherMaxPiece;

    public static IMatcher<GameEntity> MaxPiece {
        get {
            if (_matcherMaxPiece == null) {
                // MaxPiece and AffectedByMaxPiece use different indices, so neither matcher
                // implies the other.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.MaxPiece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMaxPiece = matcher;
            }

            return _matcherMaxPiece;
        }
    }

    static IMatcher<GameEntity> _matcherMerged;

    public static IMatcher<GameEntity> Merged {
        get {
            if (_matcherMerged == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Merged);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMerged = matcher;
            }

            return _matcherMerged;
        }
    }

    static IMatcher<GameEntity> _matcherMergeWith;

    public static IMatcher<GameEntity> MergeWith {
        get {
            if (_matcherMergeWith == null) {
                // MergeWith, Merged, AttemptMerge and MovedBecauseOfMerge are all separate
                // components. An entity can match any combination of their matchers, depending on
                // which components it holds at the time.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.MergeWith);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMergeWith = matcher;
            }

            return _matcherMergeWith;
        }
    }

    static IMatcher<GameEntity> _matcherMovedBecauseOfMerge;

    public static IMatcher<GameEntity> MovedBecauseOfMerge {
        get {
            if (_matcherMovedBecauseOfMerge == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.MovedBecauseOfMerge);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMovedBecauseOfMerge = matcher;
            }

            return _matcherMovedBecauseOfMerge;
        }
    }

    static IMatcher<GameEntity> _matcherNextPiece;

    public static IMatcher<GameEntity> NextPiece {
        get {
            if (_matcherNextPiece == null) {
                // Like the others, this matcher is built at most once per type load and then
                // reused for the rest of the run.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.NextPiece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNextPiece = matcher;
            }

            return _matcherNextPiece;
        }
    }

    static IMatcher<GameEntity> _matcherNextPieceListener;

    public static IMatcher<GameEntity> NextPieceListener {
        get {
            if (_matcherNextPieceListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.NextPieceListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNextPieceListener = matcher;
            }

            return _matcherNextPieceListener;
        }
    }

    static IMatcher<GameEntity> _matcherPiece;

    public static IMatcher<GameEntity> Piece {
        get {
            if (_matcherPiece == null) {
                // Matches on the Piece component alone. An entity that holds CurrentPiece,
                // NextPiece or WildcardPiece matches here only if it also carries Piece.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Piece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPiece = matcher;
            }

            return _matcherPiece;
        }
    }

    static IMatcher<GameEntity> _matcherPieceScore;

    public static IMatcher<GameEntity> PieceScore {
        get {
            if (_matcherPieceScore == null) {
                // Presence-only test. Every entity with a PieceScore component matches, whatever
                // its score.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.PieceScore);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPieceScore = matcher;
            }

            return _matcherPieceScore;
        }
    }

    static IMatcher<GameEntity> _matcherPieceScoreListener;

    public static IMatcher<GameEntity> PieceScoreListener {
        get {
            if (_matcherPieceScoreListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.PieceScoreListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPieceScoreListener = matcher;
            }

            return _matcherPieceScoreListener;
        }
    }

    static IMatcher<GameEntity> _matcherPositionX;

    public static IMatcher<GameEntity> PositionX {
        get {
            if (_matcherPositionX == null) {
                // PositionX and PositionY are separate components with separate caches. To require
                // both axes, use AllOf(PositionX, PositionY).
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.PositionX);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPositionX = matcher;
            }

            return _matcherPositionX;
        }
    }

    static IMatcher<GameEntity> _matcherPositionXListener;

    public static IMatcher<GameEntity> PositionXListener {
        get {
            if (_matcherPositionXListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.PositionXListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPositionXListener = matcher;
            }

            return _matcherPositionXListener;
        }
    }

    static IMatcher<GameEntity> _matcherPositionY;

    public static IMatcher<GameEntity> PositionY {
        get {
            if (_matcherPositionY == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.PositionY);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPositionY = matcher;
            }

            return _matcherPositionY;
        }
    }

    static IMatcher<GameEntity> _matcherPositionYListener;

    public static IMatcher<GameEntity> PositionYListener {
        get {
            if (_matcherPositionYListener == null) {
                // The listener counterpart for the Y axis. It matches independently of
                // PositionXListener, so a view can register for one axis only.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.PositionYListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPositionYListener = matcher;
            }

            return _matcherPositionYListener;
        }
    }

    static IMatcher<GameEntity> _matcherRotation;

    public static IMatcher<GameEntity> Rotation {
        get {
            if (_matcherRotation == null) {
                // Same single-index pattern as the position matchers. Rotation and
                // RotationListener each build their matcher only on their own first read.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Rotation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotation = matcher;
            }

            return _matcherRotation;
        }
    }

    static IMatcher<GameEntity> _matcherRotationListener;

    public static IMatcher<GameEntity> RotationListener {
        get {
            if (_matcherRotationListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.RotationListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotationListener = matcher;
            }

            return _matcherRotationListener;
        }
    }

    static IMatcher<GameEntity> _matcherScale;

    public static IMatcher<GameEntity> Scale {
        get {
            if (_matcherScale == null) {
                // Scale is cached separately from ScaleListener below, so reading one never builds
                // the other.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Scale);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScale = matcher;
            }

            return _matcherScale;
        }
    }

    static IMatcher<GameEntity> _matcherScaleListener;

    public static IMatcher<GameEntity> ScaleListener {
        get {
            if (_matcherScaleListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ScaleListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScaleListener = matcher;
            }

            return _matcherScaleListener;
        }
    }

    static IMatcher<GameEntity> _matcherSyncPosition;

    public static IMatcher<GameEntity> SyncPosition {
        get {
            if (_matcherSyncPosition == null) {
                // As with every property in this class, only component presence is tested, never
                // the component's contents.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.SyncPosition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSyncPosition = matcher;
            }

            return _matcherSyncPosition;
        }
    }

    static IMatcher<GameEntity> _matcherVelocity;

    public static IMatcher<GameEntity> Velocity {
        get {
            if (_matcherVelocity == null) {
                // Velocity presence alone decides a match. A zero velocity still matches.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Velocity);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherVelocity = matcher;
            }

            return _matcherVelocity;
        }
    }

    static IMatcher<GameEntity> _matcherVelocityListener;

    public static IMatcher<GameEntity> VelocityListener {
        get {
            if (_matcherVelocityListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.VelocityListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherVelocityListener = matcher;
            }

            return _matcherVelocityListener;
        }
    }

    static IMatcher<GameEntity> _matcherWildcardPiece;

    public static IMatcher<GameEntity> WildcardPiece {
        get {
            if (_matcherWildcardPiece == null) {
                // WildcardPiece is a separate index from Piece, so this matcher does not require
                // the entity to be a Piece as well.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.WildcardPiece);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWildcardPiece = matcher;
            }

            return _matcherWildcardPiece;
        }
    }

    static IMatcher<GameEntity> _matcherWildcardPieceListener;

    public static IMatcher<GameEntity> WildcardPieceListener {
        get {
            if (_matcherWildcardPieceListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.WildcardPieceListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWildcardPieceListener = matcher;
            }

            // As with every getter in this class, repeat reads are allocation-free and return the
            // first-built instance.
            return _matcherWildcardPieceListener;
        }
    }
}
