/*
 * Defines the fixed slot number of every Game context component, plus two parallel tables
 * describing those slots. A slot constant indexes an entity's component array, the matchers built
 * on it and both tables, so componentNames[i] and componentTypes[i] must describe the component
 * whose constant is i. GameContext passes TotalComponents and both tables to its base constructor.
 */
using System;

/// <summary>
/// Component indices for the Game context, in alphabetical order of name; each constant is the slot
/// used by GameEntity, GameMatcher and the two arrays below, so all must stay in the same order.
/// </summary>
public static class GameComponentsLookup {

    /// <summary>
    /// Slots run without gaps from 0 to 41. Most listener slots directly follow the component they
    /// watch, for example PositionX at 29 and PositionXListener at 30. GameDestroyedListener at 12
    /// instead sorts by its own name, after Dropping.
    /// </summary>
    public const int AffectedByMaxPiece = 0;
    public const int AffectedByMaxPieceListener = 1;
    public const int Asset = 2;
    public const int AssetListener = 3;
    public const int AttemptMerge = 4;
    public const int CollisionProxy = 5;
    public const int CurrentPiece = 6;
    public const int CurrentPieceListener = 7;
    public const int Damage = 8;
    public const int DamageProxy = 9;
    /// <summary>
    /// Destroyed at 10 is the slot matched by GameMatcher.Destroyed, which
    /// DestroyDestroyedGameSystem and GameDestroyedEventSystem both use.
    /// </summary>
    public const int Destroyed = 10;
    public const int Dropping = 11;
    public const int GameDestroyedListener = 12;
    public const int GameOverExplode = 13;
    public const int Health = 14;
    public const int HealthListener = 15;
    public const int Id = 16;
    public const int Landed = 17;
    public const int LandedListener = 18;
    public const int MaxHealth = 19;
    public const int MaxPiece = 20;
    public const int Merged = 21;
    public const int MergeWith = 22;
    public const int MovedBecauseOfMerge = 23;
    public const int NextPiece = 24;
    public const int NextPieceListener = 25;
    public const int Piece = 26;
    public const int PieceScore = 27;
    public const int PieceScoreListener = 28;
    public const int PositionX = 29;
    public const int PositionXListener = 30;
    public const int PositionY = 31;
    public const int PositionYListener = 32;
    public const int Rotation = 33;
    public const int RotationListener = 34;
    public const int Scale = 35;
    public const int ScaleListener = 36;
    public const int SyncPosition = 37;
    public const int Velocity = 38;
    public const int VelocityListener = 39;
    public const int WildcardPiece = 40;
    public const int WildcardPieceListener = 41;

    /// <summary>
    /// TotalComponents sizes each entity's component array, so it must be one more than the highest
    /// slot: 41 + 1 = 42. Adding a component means inserting it into the sorted order, renumbering
    /// every later constant, updating both tables at the same position and raising this count.
    /// </summary>
    public const int TotalComponents = 42;

    /// <summary>
    /// Entry i is the name for slot i, for example componentNames[26] is "Piece". A misaligned
    /// entry still compiles but reports the wrong name wherever the context info is used for that
    /// slot.
    /// </summary>
    public static readonly string[] componentNames = {
        "AffectedByMaxPiece",
        "AffectedByMaxPieceListener",
        "Asset",
        "AssetListener",
        "AttemptMerge",
        "CollisionProxy",
        "CurrentPiece",
        "CurrentPieceListener",
        "Damage",
        "DamageProxy",
        "Destroyed",
        "Dropping",
        "GameDestroyedListener",
        "GameOverExplode",
        "Health",
        "HealthListener",
        "Id",
        "Landed",
        "LandedListener",
        "MaxHealth",
        "MaxPiece",
        "Merged",
        "MergeWith",
        "MovedBecauseOfMerge",
        "NextPiece",
        "NextPieceListener",
        "Piece",
        "PieceScore",
        "PieceScoreListener",
        "PositionX",
        "PositionXListener",
        "PositionY",
        "PositionYListener",
        "Rotation",
        "RotationListener",
        "Scale",
        "ScaleListener",
        "SyncPosition",
        "Velocity",
        "VelocityListener",
        "WildcardPiece",
        "WildcardPieceListener"
    };

    /// <summary>
    /// Entry i is the component class held at slot i, for example componentTypes[16] is
    /// IdComponent. The compiler cannot check this alignment with the constants or with
    /// componentNames, and both tables must have the same 42 entries.
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(AffectedByMaxPieceComponent),
        typeof(AffectedByMaxPieceListenerComponent),
        typeof(AssetComponent),
        typeof(AssetListenerComponent),
        typeof(AttemptMergeComponent),
        typeof(CollisionProxyComponent),
        typeof(CurrentPieceComponent),
        typeof(CurrentPieceListenerComponent),
        typeof(DamageComponent),
        typeof(DamageProxyComponent),
        typeof(DestroyedComponent),
        typeof(DroppingComponent),
        typeof(GameDestroyedListenerComponent),
        typeof(GameOverExplodeComponent),
        typeof(HealthComponent),
        typeof(HealthListenerComponent),
        typeof(IdComponent),
        typeof(LandedComponent),
        typeof(LandedListenerComponent),
        typeof(MaxHealthComponent),
        typeof(MaxPieceComponent),
        typeof(MergedComponent),
        typeof(MergeWithComponent),
        typeof(MovedBecauseOfMergeComponent),
        typeof(NextPieceComponent),
        typeof(NextPieceListenerComponent),
        typeof(PieceComponent),
        typeof(PieceScoreComponent),
        typeof(PieceScoreListenerComponent),
        typeof(PositionXComponent),
        typeof(PositionXListenerComponent),
        typeof(PositionYComponent),
        typeof(PositionYListenerComponent),
        typeof(RotationComponent),
        typeof(RotationListenerComponent),
        typeof(ScaleComponent),
        typeof(ScaleListenerComponent),
        typeof(SyncPositionComponent),
        typeof(VelocityComponent),
        typeof(VelocityListenerComponent),
        typeof(WildcardPieceComponent),
        typeof(WildcardPieceListenerComponent)
    };
}
