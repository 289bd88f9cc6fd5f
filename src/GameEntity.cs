/*
 * Gives GameEntity one strongly typed member set per Game component, each routed to the base
 * entity's index-based AddComponent, ReplaceComponent, RemoveComponent, GetComponent and
 * HasComponent with the slot from GameComponentsLookup. Data components get a getter, a has-check,
 * and Add, Replace and Remove methods that fill an instance taken from the slot's pool. Flag
 * components get a single bool property backed by a shared instance. Listener components also get
 * overloads that add or remove one listener from the stored list. Changes go through the base
 * entity methods, which is how groups, collectors and the event systems see them.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Typed accessors over the Game component indices: a get, has, Add, Replace and Remove for
/// each data component, and a bool property for each flag.
/// </summary>
public sealed class GameEntity : Entitas.Entity {

    /// <summary>
    /// Fallback instance shared by every entity that gets this flag while the slot's pool is empty.
    /// The setter writes nothing into it, so one object can sit on many entities at once.
    /// </summary>
    static readonly AffectedByMaxPieceComponent affectedByMaxPieceComponent = new AffectedByMaxPieceComponent();

    /// <summary>
    /// Assigning the value the entity already has does nothing. This keeps the base add from
    /// throwing on a duplicate and the base remove from throwing on a missing component, and raises
    /// no group events. Example: on an unflagged entity, true adds the flag, a second true is
    /// skipped, and false removes it.
    /// </summary>
    public bool isAffectedByMaxPiece {
        get { return HasComponent(GameComponentsLookup.AffectedByMaxPiece); }
        set {
            if (value != isAffectedByMaxPiece) {
                var index = GameComponentsLookup.AffectedByMaxPiece;
                if (value) {
                    // A pooled instance left by an earlier removal from this slot is reused first;
                    // only an empty pool falls back to the shared instance.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : affectedByMaxPieceComponent;

                    // Adding fires the group and collector events for this slot, so an Added
                    // collector on AffectedByMaxPiece records the entity here.
                    AddComponent(index, component);
                } else {
                    // The base removal pushes the removed instance into this slot's pool, so the
                    // shared instance can later come back out of the pool on another entity.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The getter casts the result of GetComponent and throws when the component is absent, so test
    /// hasAffectedByMaxPieceListener first.
    /// </summary>
    public AffectedByMaxPieceListenerComponent affectedByMaxPieceListener { get { return (AffectedByMaxPieceListenerComponent)GetComponent(GameComponentsLookup.AffectedByMaxPieceListener); } }
    public bool hasAffectedByMaxPieceListener { get { return HasComponent(GameComponentsLookup.AffectedByMaxPieceListener); } }

    /// <summary>
    /// Attaches the list exactly as passed, without copying it. The base add throws if the
    /// component already exists, so use the single-listener overload when other listeners may
    /// already be registered.
    /// </summary>
    public void AddAffectedByMaxPieceListener(System.Collections.Generic.List<IAffectedByMaxPieceListener> newValue) {
        var index = GameComponentsLookup.AffectedByMaxPieceListener;
        // CreateComponent returns either a pooled instance, which still holds its previous list,
        // or a new one, so value must be assigned before the component is attached.
        var component = CreateComponent<AffectedByMaxPieceListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works with or without an existing component. A missing one is added; an existing one is
    /// swapped for the new instance, the old instance goes back to the pool, and a replaced event
    /// fires that Added collectors also capture.
    /// </summary>
    public void ReplaceAffectedByMaxPieceListener(System.Collections.Generic.List<IAffectedByMaxPieceListener> newValue) {
        var index = GameComponentsLookup.AffectedByMaxPieceListener;
        var component = CreateComponent<AffectedByMaxPieceListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops every listener at once and throws if none were registered.
    /// </summary>
    public void RemoveAffectedByMaxPieceListener() {
        RemoveComponent(GameComponentsLookup.AffectedByMaxPieceListener);
    }

    /// <summary>
    /// Registers one listener by appending to the stored list, or to a fresh list on the first
    /// call.
    /// </summary>
    public void AddAffectedByMaxPieceListener(IAffectedByMaxPieceListener value) {
        var listeners = hasAffectedByMaxPieceListener
            ? affectedByMaxPieceListener.value
            : new System.Collections.Generic.List<IAffectedByMaxPieceListener>();
        // Duplicates are not checked, so a listener added twice is called twice per event.
        listeners.Add(value);
        // Replace runs even when the list object is unchanged, so groups and collectors observe
        // the registration.
        ReplaceAffectedByMaxPieceListener(listeners);
    }

    /// <summary>
    /// Unregisters one listener. The getter on the next line throws if the entity has no listener
    /// component at all.
    /// </summary>
    public void RemoveAffectedByMaxPieceListener(IAffectedByMaxPieceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = affectedByMaxPieceListener.value;
        // List.Remove drops only the first matching entry and leaves the list unchanged when the
        // listener is not in it.
        listeners.Remove(value);
        // By default the last removal detaches the component, so has-checks and listener-based
        // filters stop matching. Passing false keeps an empty list attached.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAffectedByMaxPieceListener();
        } else {
            ReplaceAffectedByMaxPieceListener(listeners);
        }
    }

    /// <summary>
    /// Asset holds one string. AddAsset("a") followed by AddAsset("b") throws on the second call,
    /// while ReplaceAsset("b") leaves "b" whether or not an Asset was present.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(GameComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(GameComponentsLookup.Asset); } }

    public void AddAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = CreateComponent<AssetComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = CreateComponent<AssetComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(GameComponentsLookup.Asset);
    }

    /// <summary>
    /// Listeners for Asset live in one list per entity and follow the same add, replace and remove
    /// rules as AffectedByMaxPieceListener.
    /// </summary>
    public AssetListenerComponent assetListener { get { return (AssetListenerComponent)GetComponent(GameComponentsLookup.AssetListener); } }
    public bool hasAssetListener { get { return HasComponent(GameComponentsLookup.AssetListener); } }

    public void AddAssetListener(System.Collections.Generic.List<IAssetListener> newValue) {
        var index = GameComponentsLookup.AssetListener;
        var component = CreateComponent<AssetListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAssetListener(System.Collections.Generic.List<IAssetListener> newValue) {
        var index = GameComponentsLookup.AssetListener;
        var component = CreateComponent<AssetListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAssetListener() {
        RemoveComponent(GameComponentsLookup.AssetListener);
    }

    /// <summary>
    /// The stored list is changed before ReplaceAssetListener runs, so code already holding
    /// assetListener.value sees the new entry before the replaced event fires.
    /// </summary>
    public void AddAssetListener(IAssetListener value) {
        var listeners = hasAssetListener
            ? assetListener.value
            : new System.Collections.Generic.List<IAssetListener>();
        listeners.Add(value);
        ReplaceAssetListener(listeners);
    }

    /// <summary>
    /// Calling this after the last listener was removed with removeComponentWhenEmpty left true
    /// throws, because the component no longer exists.
    /// </summary>
    public void RemoveAssetListener(IAssetListener value, bool removeComponentWhenEmpty = true) {
        var listeners = assetListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAssetListener();
        } else {
            ReplaceAssetListener(listeners);
        }
    }

    /// <summary>
    /// Shared AttemptMerge instance, used when its pool is empty.
    /// </summary>
    static readonly AttemptMergeComponent attemptMergeComponent = new AttemptMergeComponent();

    /// <summary>
    /// The property is named with do, matching the FlagPrefix on AttemptMergeComponent. Reading and
    /// writing it follow the same rules as every other flag here.
    /// </summary>
    public bool doAttemptMerge {
        get { return HasComponent(GameComponentsLookup.AttemptMerge); }
        set {
            if (value != doAttemptMerge) {
                var index = GameComponentsLookup.AttemptMerge;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : attemptMergeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// CollisionProxy pairs two ints, self and other.
    /// </summary>
    public CollisionProxyComponent collisionProxy { get { return (CollisionProxyComponent)GetComponent(GameComponentsLookup.CollisionProxy); } }
    public bool hasCollisionProxy { get { return HasComponent(GameComponentsLookup.CollisionProxy); } }

    /// <summary>
    /// Arguments map by position, newSelf to self and newOther to other. Nothing checks their
    /// values or that they differ.
    /// </summary>
    public void AddCollisionProxy(int newSelf, int newOther) {
        var index = GameComponentsLookup.CollisionProxy;
        var component = CreateComponent<CollisionProxyComponent>(index);
        component.self = newSelf;
        component.other = newOther;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing sets both fields together, so one cannot be changed without restating the other.
    /// </summary>
    public void ReplaceCollisionProxy(int newSelf, int newOther) {
        var index = GameComponentsLookup.CollisionProxy;
        var component = CreateComponent<CollisionProxyComponent>(index);
        component.self = newSelf;
        component.other = newOther;
        ReplaceComponent(index, component);
    }

    public void RemoveCollisionProxy() {
        RemoveComponent(GameComponentsLookup.CollisionProxy);
    }

    /// <summary>
    /// Shared CurrentPiece instance. This flag is what GameContext's CurrentPiece group and
    /// currentPieceEntity look for.
    /// </summary>
    static readonly CurrentPieceComponent currentPieceComponent = new CurrentPieceComponent();

    /// <summary>
    /// Nothing here stops a second entity from getting this flag. With two flagged entities,
    /// GameContext.currentPieceEntity throws from GetSingleEntity, and so does the context's
    /// isCurrentPiece, which reads it.
    /// </summary>
    public bool isCurrentPiece {
        get { return HasComponent(GameComponentsLookup.CurrentPiece); }
        set {
            if (value != isCurrentPiece) {
                var index = GameComponentsLookup.CurrentPiece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : currentPieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Per-entity list of current piece listeners, managed like the other listener components.
    /// </summary>
    public CurrentPieceListenerComponent currentPieceListener { get { return (CurrentPieceListenerComponent)GetComponent(GameComponentsLookup.CurrentPieceListener); } }
    public bool hasCurrentPieceListener { get { return HasComponent(GameComponentsLookup.CurrentPieceListener); } }

    /// <summary>
    /// No copy is made, so passing a list that another entity also holds makes both entities share
    /// one listener list.
    /// </summary>
    public void AddCurrentPieceListener(System.Collections.Generic.List<ICurrentPieceListener> newValue) {
        var index = GameComponentsLookup.CurrentPieceListener;
        var component = CreateComponent<CurrentPieceListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentPieceListener(System.Collections.Generic.List<ICurrentPieceListener> newValue) {
        var index = GameComponentsLookup.CurrentPieceListener;
        var component = CreateComponent<CurrentPieceListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentPieceListener() {
        RemoveComponent(GameComponentsLookup.CurrentPieceListener);
    }

    /// <summary>
    /// On an entity with no listener component, the Replace call is what attaches the new list, so
    /// no separate add path is needed.
    /// </summary>
    public void AddCurrentPieceListener(ICurrentPieceListener value) {
        var listeners = hasCurrentPieceListener
            ? currentPieceListener.value
            : new System.Collections.Generic.List<ICurrentPieceListener>();
        listeners.Add(value);
        ReplaceCurrentPieceListener(listeners);
    }

    /// <summary>
    /// This overload removes one entry; the parameterless RemoveCurrentPieceListener removes them
    /// all.
    /// </summary>
    public void RemoveCurrentPieceListener(ICurrentPieceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = currentPieceListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCurrentPieceListener();
        } else {
            ReplaceCurrentPieceListener(listeners);
        }
    }

    /// <summary>
    /// Damage holds a single int, read through damage.value.
    /// </summary>
    public DamageComponent damage { get { return (DamageComponent)GetComponent(GameComponentsLookup.Damage); } }
    public bool hasDamage { get { return HasComponent(GameComponentsLookup.Damage); } }

    public void AddDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        var component = CreateComponent<DamageComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ReplaceDamage(5) on an entity holding 3 leaves 5, not 8: the value is overwritten, never
    /// summed.
    /// </summary>
    public void ReplaceDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        var component = CreateComponent<DamageComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDamage() {
        RemoveComponent(GameComponentsLookup.Damage);
    }

    /// <summary>
    /// DamageProxy groups three ints: damage, target and source.
    /// </summary>
    public DamageProxyComponent damageProxy { get { return (DamageProxyComponent)GetComponent(GameComponentsLookup.DamageProxy); } }
    public bool hasDamageProxy { get { return HasComponent(GameComponentsLookup.DamageProxy); } }

    /// <summary>
    /// Parameter order is damage, target, source, so AddDamageProxy(3, 7, 9) stores damage 3,
    /// target 7 and source 9.
    /// </summary>
    public void AddDamageProxy(int newDamage, int newTarget, int newSource) {
        var index = GameComponentsLookup.DamageProxy;
        var component = CreateComponent<DamageProxyComponent>(index);
        component.damage = newDamage;
        component.target = newTarget;
        component.source = newSource;
        AddComponent(index, component);
    }

    public void ReplaceDamageProxy(int newDamage, int newTarget, int newSource) {
        var index = GameComponentsLookup.DamageProxy;
        var component = CreateComponent<DamageProxyComponent>(index);
        component.damage = newDamage;
        component.target = newTarget;
        component.source = newSource;
        ReplaceComponent(index, component);
    }

    public void RemoveDamageProxy() {
        RemoveComponent(GameComponentsLookup.DamageProxy);
    }

    /// <summary>
    /// Shared Destroyed instance. This flag is what DestroyDestroyedGameSystem's group and
    /// GameDestroyedEventSystem's collector match.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Setting true makes GameDestroyedEventSystem call this entity's destroyed listeners and makes
    /// DestroyDestroyedGameSystem destroy the entity at cleanup. Setting false before those systems
    /// run suppresses both, because the listener system filters on the flag and the cleanup group
    /// no longer contains the entity.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly DroppingComponent droppingComponent = new DroppingComponent();

    /// <summary>
    /// Dropping follows the standard flag rules; clearing it returns the instance to the pool.
    /// </summary>
    public bool isDropping {
        get { return HasComponent(GameComponentsLookup.Dropping); }
        set {
            if (value != isDropping) {
                var index = GameComponentsLookup.Dropping;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : droppingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds the list GameDestroyedEventSystem reads when this entity's Destroyed flag is set.
    /// Without this component, that system filters the entity out.
    /// </summary>
    public GameDestroyedListenerComponent gameDestroyedListener { get { return (GameDestroyedListenerComponent)GetComponent(GameComponentsLookup.GameDestroyedListener); } }
    public bool hasGameDestroyedListener { get { return HasComponent(GameComponentsLookup.GameDestroyedListener); } }

    public void AddGameDestroyedListener(System.Collections.Generic.List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        var component = CreateComponent<GameDestroyedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameDestroyedListener(System.Collections.Generic.List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        var component = CreateComponent<GameDestroyedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameDestroyedListener() {
        RemoveComponent(GameComponentsLookup.GameDestroyedListener);
    }

    /// <summary>
    /// A listener added during an OnDestroyed callback goes into the list GameDestroyedEventSystem
    /// has already copied. It is therefore not called in that pass, only on a later Destroyed
    /// event.
    /// </summary>
    public void AddGameDestroyedListener(IGameDestroyedListener value) {
        var listeners = hasGameDestroyedListener
            ? gameDestroyedListener.value
            : new System.Collections.Generic.List<IGameDestroyedListener>();
        listeners.Add(value);
        ReplaceGameDestroyedListener(listeners);
    }

    /// <summary>
    /// Once the last listener is removed with the default argument, GameDestroyedEventSystem no
    /// longer notifies anything for this entity.
    /// </summary>
    public void RemoveGameDestroyedListener(IGameDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameDestroyedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameDestroyedListener();
        } else {
            ReplaceGameDestroyedListener(listeners);
        }
    }

    /// <summary>
    /// Shared GameOverExplode instance, used when its pool is empty.
    /// </summary>
    static readonly GameOverExplodeComponent gameOverExplodeComponent = new GameOverExplodeComponent();

    public bool isGameOverExplode {
        get { return HasComponent(GameComponentsLookup.GameOverExplode); }
        set {
            if (value != isGameOverExplode) {
                var index = GameComponentsLookup.GameOverExplode;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameOverExplodeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Health is a plain int stored as given; these members apply no bound against MaxHealth.
    /// </summary>
    public HealthComponent health { get { return (HealthComponent)GetComponent(GameComponentsLookup.Health); } }
    public bool hasHealth { get { return HasComponent(GameComponentsLookup.Health); } }

    public void AddHealth(int newValue) {
        var index = GameComponentsLookup.Health;
        var component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ReplaceHealth also adds Health when it is missing, so it serves as add-or-update.
    /// </summary>
    public void ReplaceHealth(int newValue) {
        var index = GameComponentsLookup.Health;
        var component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealth() {
        RemoveComponent(GameComponentsLookup.Health);
    }

    public HealthListenerComponent healthListener { get { return (HealthListenerComponent)GetComponent(GameComponentsLookup.HealthListener); } }
    public bool hasHealthListener { get { return HasComponent(GameComponentsLookup.HealthListener); } }

    public void AddHealthListener(System.Collections.Generic.List<IHealthListener> newValue) {
        var index = GameComponentsLookup.HealthListener;
        var component = CreateComponent<HealthListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHealthListener(System.Collections.Generic.List<IHealthListener> newValue) {
        var index = GameComponentsLookup.HealthListener;
        var component = CreateComponent<HealthListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealthListener() {
        RemoveComponent(GameComponentsLookup.HealthListener);
    }

    /// <summary>
    /// Each call raises a replaced event on HealthListener, so collectors watching that component
    /// see every registration.
    /// </summary>
    public void AddHealthListener(IHealthListener value) {
        var listeners = hasHealthListener
            ? healthListener.value
            : new System.Collections.Generic.List<IHealthListener>();
        listeners.Add(value);
        ReplaceHealthListener(listeners);
    }

    public void RemoveHealthListener(IHealthListener value, bool removeComponentWhenEmpty = true) {
        var listeners = healthListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHealthListener();
        } else {
            ReplaceHealthListener(listeners);
        }
    }

    /// <summary>
    /// Id holds one int. AddId throws if an Id is already set, so reassigning needs ReplaceId.
    /// </summary>
    public IdComponent id { get { return (IdComponent)GetComponent(GameComponentsLookup.Id); } }
    public bool hasId { get { return HasComponent(GameComponentsLookup.Id); } }

    public void AddId(int newValue) {
        var index = GameComponentsLookup.Id;
        var component = CreateComponent<IdComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceId(int newValue) {
        var index = GameComponentsLookup.Id;
        var component = CreateComponent<IdComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveId() {
        RemoveComponent(GameComponentsLookup.Id);
    }

    static readonly LandedComponent landedComponent = new LandedComponent();

    /// <summary>
    /// Turning Landed on twice is a no-op, so code that sets it every frame adds the component only
    /// once and raises a single add event.
    /// </summary>
    public bool isLanded {
        get { return HasComponent(GameComponentsLookup.Landed); }
        set {
            if (value != isLanded) {
                var index = GameComponentsLookup.Landed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : landedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public LandedListenerComponent landedListener { get { return (LandedListenerComponent)GetComponent(GameComponentsLookup.LandedListener); } }
    public bool hasLandedListener { get { return HasComponent(GameComponentsLookup.LandedListener); } }

    public void AddLandedListener(System.Collections.Generic.List<ILandedListener> newValue) {
        var index = GameComponentsLookup.LandedListener;
        var component = CreateComponent<LandedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLandedListener(System.Collections.Generic.List<ILandedListener> newValue) {
        var index = GameComponentsLookup.LandedListener;
        var component = CreateComponent<LandedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLandedListener() {
        RemoveComponent(GameComponentsLookup.LandedListener);
    }

    /// <summary>
    /// The list keeps registration order, so landed listeners are stored in the order they were
    /// added.
    /// </summary>
    public void AddLandedListener(ILandedListener value) {
        var listeners = hasLandedListener
            ? landedListener.value
            : new System.Collections.Generic.List<ILandedListener>();
        listeners.Add(value);
        ReplaceLandedListener(listeners);
    }

    /// <summary>
    /// Removing a listener that was never added still calls ReplaceLandedListener with the
    /// unchanged, non-empty list, which raises a replaced event.
    /// </summary>
    public void RemoveLandedListener(ILandedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = landedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLandedListener();
        } else {
            ReplaceLandedListener(listeners);
        }
    }

    /// <summary>
    /// MaxHealth is an int separate from Health; changing one does not touch the other.
    /// </summary>
    public MaxHealthComponent maxHealth { get { return (MaxHealthComponent)GetComponent(GameComponentsLookup.MaxHealth); } }
    public bool hasMaxHealth { get { return HasComponent(GameComponentsLookup.MaxHealth); } }

    public void AddMaxHealth(int newValue) {
        var index = GameComponentsLookup.MaxHealth;
        var component = CreateComponent<MaxHealthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMaxHealth(int newValue) {
        var index = GameComponentsLookup.MaxHealth;
        var component = CreateComponent<MaxHealthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxHealth() {
        RemoveComponent(GameComponentsLookup.MaxHealth);
    }

    /// <summary>
    /// Shared MaxPiece instance, used when its pool is empty.
    /// </summary>
    static readonly MaxPieceComponent maxPieceComponent = new MaxPieceComponent();

    public bool isMaxPiece {
        get { return HasComponent(GameComponentsLookup.MaxPiece); }
        set {
            if (value != isMaxPiece) {
                var index = GameComponentsLookup.MaxPiece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : maxPieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared Merged instance, used when its pool is empty.
    /// </summary>
    static readonly MergedComponent mergedComponent = new MergedComponent();

    /// <summary>
    /// Merged is independent of MergeWith; setting or clearing one leaves the other as it is.
    /// </summary>
    public bool isMerged {
        get { return HasComponent(GameComponentsLookup.Merged); }
        set {
            if (value != isMerged) {
                var index = GameComponentsLookup.Merged;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : mergedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// MergeWith stores a GameEntity reference directly, unlike CollisionProxy and DamageProxy,
    /// which hold ints.
    /// </summary>
    public MergeWithComponent mergeWith { get { return (MergeWithComponent)GetComponent(GameComponentsLookup.MergeWith); } }
    public bool hasMergeWith { get { return HasComponent(GameComponentsLookup.MergeWith); } }

    /// <summary>
    /// The given entity reference is stored as is, without any check.
    /// </summary>
    public void AddMergeWith(GameEntity newValue) {
        var index = GameComponentsLookup.MergeWith;
        var component = CreateComponent<MergeWithComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMergeWith(GameEntity newValue) {
        var index = GameComponentsLookup.MergeWith;
        var component = CreateComponent<MergeWithComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMergeWith() {
        RemoveComponent(GameComponentsLookup.MergeWith);
    }

    /// <summary>
    /// Shared MovedBecauseOfMerge instance, used when its pool is empty.
    /// </summary>
    static readonly MovedBecauseOfMergeComponent movedBecauseOfMergeComponent = new MovedBecauseOfMergeComponent();

    public bool isMovedBecauseOfMerge {
        get { return HasComponent(GameComponentsLookup.MovedBecauseOfMerge); }
        set {
            if (value != isMovedBecauseOfMerge) {
                var index = GameComponentsLookup.MovedBecauseOfMerge;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : movedBecauseOfMergeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared NextPiece instance, used when its pool is empty.
    /// </summary>
    static readonly NextPieceComponent nextPieceComponent = new NextPieceComponent();

    /// <summary>
    /// As with isCurrentPiece, GameContext.nextPieceEntity expects at most one flagged entity and
    /// throws from GetSingleEntity otherwise.
    /// </summary>
    public bool isNextPiece {
        get { return HasComponent(GameComponentsLookup.NextPiece); }
        set {
            if (value != isNextPiece) {
                var index = GameComponentsLookup.NextPiece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : nextPieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public NextPieceListenerComponent nextPieceListener { get { return (NextPieceListenerComponent)GetComponent(GameComponentsLookup.NextPieceListener); } }
    public bool hasNextPieceListener { get { return HasComponent(GameComponentsLookup.NextPieceListener); } }

    public void AddNextPieceListener(System.Collections.Generic.List<INextPieceListener> newValue) {
        var index = GameComponentsLookup.NextPieceListener;
        var component = CreateComponent<NextPieceListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceNextPieceListener(System.Collections.Generic.List<INextPieceListener> newValue) {
        var index = GameComponentsLookup.NextPieceListener;
        var component = CreateComponent<NextPieceListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveNextPieceListener() {
        RemoveComponent(GameComponentsLookup.NextPieceListener);
    }

    /// <summary>
    /// Listeners are stored on this entity, so registering on one next piece entity does not carry
    /// over to another entity flagged later.
    /// </summary>
    public void AddNextPieceListener(INextPieceListener value) {
        var listeners = hasNextPieceListener
            ? nextPieceListener.value
            : new System.Collections.Generic.List<INextPieceListener>();
        listeners.Add(value);
        ReplaceNextPieceListener(listeners);
    }

    public void RemoveNextPieceListener(INextPieceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = nextPieceListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveNextPieceListener();
        } else {
            ReplaceNextPieceListener(listeners);
        }
    }

    /// <summary>
    /// Shared Piece instance, used when its pool is empty.
    /// </summary>
    static readonly PieceComponent pieceComponent = new PieceComponent();

    public bool isPiece {
        get { return HasComponent(GameComponentsLookup.Piece); }
        set {
            if (value != isPiece) {
                var index = GameComponentsLookup.Piece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// PieceScore holds a single int.
    /// </summary>
    public PieceScoreComponent pieceScore { get { return (PieceScoreComponent)GetComponent(GameComponentsLookup.PieceScore); } }
    public bool hasPieceScore { get { return HasComponent(GameComponentsLookup.PieceScore); } }

    /// <summary>
    /// AddPieceScore throws when the entity already has a score; use ReplacePieceScore to update
    /// it.
    /// </summary>
    public void AddPieceScore(int newValue) {
        var index = GameComponentsLookup.PieceScore;
        var component = CreateComponent<PieceScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ReplacePieceScore(20) on an entity holding 10 swaps in a new instance with 20, pools the old
    /// one, and lets Added collectors on PieceScore collect the entity again.
    /// </summary>
    public void ReplacePieceScore(int newValue) {
        var index = GameComponentsLookup.PieceScore;
        var component = CreateComponent<PieceScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScore() {
        RemoveComponent(GameComponentsLookup.PieceScore);
    }

    public PieceScoreListenerComponent pieceScoreListener { get { return (PieceScoreListenerComponent)GetComponent(GameComponentsLookup.PieceScoreListener); } }
    public bool hasPieceScoreListener { get { return HasComponent(GameComponentsLookup.PieceScoreListener); } }

    public void AddPieceScoreListener(System.Collections.Generic.List<IPieceScoreListener> newValue) {
        var index = GameComponentsLookup.PieceScoreListener;
        var component = CreateComponent<PieceScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreListener(System.Collections.Generic.List<IPieceScoreListener> newValue) {
        var index = GameComponentsLookup.PieceScoreListener;
        var component = CreateComponent<PieceScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreListener() {
        RemoveComponent(GameComponentsLookup.PieceScoreListener);
    }

    public void AddPieceScoreListener(IPieceScoreListener value) {
        var listeners = hasPieceScoreListener
            ? pieceScoreListener.value
            : new System.Collections.Generic.List<IPieceScoreListener>();
        listeners.Add(value);
        ReplacePieceScoreListener(listeners);
    }

    public void RemovePieceScoreListener(IPieceScoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreListener();
        } else {
            ReplacePieceScoreListener(listeners);
        }
    }

    /// <summary>
    /// X and Y positions are separate int components, so a diagonal move takes two replace calls
    /// and raises two replaced events.
    /// </summary>
    public PositionXComponent positionX { get { return (PositionXComponent)GetComponent(GameComponentsLookup.PositionX); } }
    public bool hasPositionX { get { return HasComponent(GameComponentsLookup.PositionX); } }

    /// <summary>
    /// AddPositionX throws if X is already set; use ReplacePositionX to move the entity.
    /// </summary>
    public void AddPositionX(int newValue) {
        var index = GameComponentsLookup.PositionX;
        var component = CreateComponent<PositionXComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionX(int newValue) {
        var index = GameComponentsLookup.PositionX;
        var component = CreateComponent<PositionXComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionX() {
        RemoveComponent(GameComponentsLookup.PositionX);
    }

    public PositionXListenerComponent positionXListener { get { return (PositionXListenerComponent)GetComponent(GameComponentsLookup.PositionXListener); } }
    public bool hasPositionXListener { get { return HasComponent(GameComponentsLookup.PositionXListener); } }

    public void AddPositionXListener(System.Collections.Generic.List<IPositionXListener> newValue) {
        var index = GameComponentsLookup.PositionXListener;
        var component = CreateComponent<PositionXListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionXListener(System.Collections.Generic.List<IPositionXListener> newValue) {
        var index = GameComponentsLookup.PositionXListener;
        var component = CreateComponent<PositionXListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionXListener() {
        RemoveComponent(GameComponentsLookup.PositionXListener);
    }

    public void AddPositionXListener(IPositionXListener value) {
        var listeners = hasPositionXListener
            ? positionXListener.value
            : new System.Collections.Generic.List<IPositionXListener>();
        listeners.Add(value);
        ReplacePositionXListener(listeners);
    }

    public void RemovePositionXListener(IPositionXListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionXListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionXListener();
        } else {
            ReplacePositionXListener(listeners);
        }
    }

    /// <summary>
    /// PositionY mirrors PositionX with its own slot and its own listeners.
    /// </summary>
    public PositionYComponent positionY { get { return (PositionYComponent)GetComponent(GameComponentsLookup.PositionY); } }
    public bool hasPositionY { get { return HasComponent(GameComponentsLookup.PositionY); } }

    public void AddPositionY(int newValue) {
        var index = GameComponentsLookup.PositionY;
        var component = CreateComponent<PositionYComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionY(int newValue) {
        var index = GameComponentsLookup.PositionY;
        var component = CreateComponent<PositionYComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionY() {
        RemoveComponent(GameComponentsLookup.PositionY);
    }

    public PositionYListenerComponent positionYListener { get { return (PositionYListenerComponent)GetComponent(GameComponentsLookup.PositionYListener); } }
    public bool hasPositionYListener { get { return HasComponent(GameComponentsLookup.PositionYListener); } }

    public void AddPositionYListener(System.Collections.Generic.List<IPositionYListener> newValue) {
        var index = GameComponentsLookup.PositionYListener;
        var component = CreateComponent<PositionYListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionYListener(System.Collections.Generic.List<IPositionYListener> newValue) {
        var index = GameComponentsLookup.PositionYListener;
        var component = CreateComponent<PositionYListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionYListener() {
        RemoveComponent(GameComponentsLookup.PositionYListener);
    }

    public void AddPositionYListener(IPositionYListener value) {
        var listeners = hasPositionYListener
            ? positionYListener.value
            : new System.Collections.Generic.List<IPositionYListener>();
        listeners.Add(value);
        ReplacePositionYListener(listeners);
    }

    public void RemovePositionYListener(IPositionYListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionYListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionYListener();
        } else {
            ReplacePositionYListener(listeners);
        }
    }

    /// <summary>
    /// Rotation stores a UnityEngine.Quaternion struct, copied into the component on assignment.
    /// </summary>
    public RotationComponent rotation { get { return (RotationComponent)GetComponent(GameComponentsLookup.Rotation); } }
    public bool hasRotation { get { return HasComponent(GameComponentsLookup.Rotation); } }

    public void AddRotation(UnityEngine.Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        var component = CreateComponent<RotationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotation(UnityEngine.Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        var component = CreateComponent<RotationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotation() {
        RemoveComponent(GameComponentsLookup.Rotation);
    }

    public RotationListenerComponent rotationListener { get { return (RotationListenerComponent)GetComponent(GameComponentsLookup.RotationListener); } }
    public bool hasRotationListener { get { return HasComponent(GameComponentsLookup.RotationListener); } }

    public void AddRotationListener(System.Collections.Generic.List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        var component = CreateComponent<RotationListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotationListener(System.Collections.Generic.List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        var component = CreateComponent<RotationListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotationListener() {
        RemoveComponent(GameComponentsLookup.RotationListener);
    }

    public void AddRotationListener(IRotationListener value) {
        var listeners = hasRotationListener
            ? rotationListener.value
            : new System.Collections.Generic.List<IRotationListener>();
        listeners.Add(value);
        ReplaceRotationListener(listeners);
    }

    public void RemoveRotationListener(IRotationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = rotationListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRotationListener();
        } else {
            ReplaceRotationListener(listeners);
        }
    }

    /// <summary>
    /// Scale stores a Vector3 struct by value. A Vector3 read into a local variable is a copy, so
    /// changes to it reach the entity only through ReplaceScale.
    /// </summary>
    public ScaleComponent scale { get { return (ScaleComponent)GetComponent(GameComponentsLookup.Scale); } }
    public bool hasScale { get { return HasComponent(GameComponentsLookup.Scale); } }

    public void AddScale(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        var component = CreateComponent<ScaleComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScale(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        var component = CreateComponent<ScaleComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScale() {
        RemoveComponent(GameComponentsLookup.Scale);
    }

    public ScaleListenerComponent scaleListener { get { return (ScaleListenerComponent)GetComponent(GameComponentsLookup.ScaleListener); } }
    public bool hasScaleListener { get { return HasComponent(GameComponentsLookup.ScaleListener); } }

    public void AddScaleListener(System.Collections.Generic.List<IScaleListener> newValue) {
        var index = GameComponentsLookup.ScaleListener;
        var component = CreateComponent<ScaleListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScaleListener(System.Collections.Generic.List<IScaleListener> newValue) {
        var index = GameComponentsLookup.ScaleListener;
        var component = CreateComponent<ScaleListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScaleListener() {
        RemoveComponent(GameComponentsLookup.ScaleListener);
    }

    public void AddScaleListener(IScaleListener value) {
        var listeners = hasScaleListener
            ? scaleListener.value
            : new System.Collections.Generic.List<IScaleListener>();
        listeners.Add(value);
        ReplaceScaleListener(listeners);
    }

    public void RemoveScaleListener(IScaleListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scaleListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScaleListener();
        } else {
            ReplaceScaleListener(listeners);
        }
    }

    /// <summary>
    /// SyncPosition holds a reference to an ISyncPosition object, stored without copying.
    /// </summary>
    public SyncPositionComponent syncPosition { get { return (SyncPositionComponent)GetComponent(GameComponentsLookup.SyncPosition); } }
    public bool hasSyncPosition { get { return HasComponent(GameComponentsLookup.SyncPosition); } }

    public void AddSyncPosition(ISyncPosition newValue) {
        var index = GameComponentsLookup.SyncPosition;
        var component = CreateComponent<SyncPositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing swaps the stored object; these members call nothing on the previous one.
    /// </summary>
    public void ReplaceSyncPosition(ISyncPosition newValue) {
        var index = GameComponentsLookup.SyncPosition;
        var component = CreateComponent<SyncPositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSyncPosition() {
        RemoveComponent(GameComponentsLookup.SyncPosition);
    }

    /// <summary>
    /// Velocity holds a Vector3. As with Scale, updates raise events only when they go through
    /// ReplaceVelocity.
    /// </summary>
    public VelocityComponent velocity { get { return (VelocityComponent)GetComponent(GameComponentsLookup.Velocity); } }
    public bool hasVelocity { get { return HasComponent(GameComponentsLookup.Velocity); } }

    public void AddVelocity(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Velocity;
        var component = CreateComponent<VelocityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceVelocity(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Velocity;
        var component = CreateComponent<VelocityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocity() {
        RemoveComponent(GameComponentsLookup.Velocity);
    }

    public VelocityListenerComponent velocityListener { get { return (VelocityListenerComponent)GetComponent(GameComponentsLookup.VelocityListener); } }
    public bool hasVelocityListener { get { return HasComponent(GameComponentsLookup.VelocityListener); } }

    public void AddVelocityListener(System.Collections.Generic.List<IVelocityListener> newValue) {
        var index = GameComponentsLookup.VelocityListener;
        var component = CreateComponent<VelocityListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceVelocityListener(System.Collections.Generic.List<IVelocityListener> newValue) {
        var index = GameComponentsLookup.VelocityListener;
        var component = CreateComponent<VelocityListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocityListener() {
        RemoveComponent(GameComponentsLookup.VelocityListener);
    }

    public void AddVelocityListener(IVelocityListener value) {
        var listeners = hasVelocityListener
            ? velocityListener.value
            : new System.Collections.Generic.List<IVelocityListener>();
        listeners.Add(value);
        ReplaceVelocityListener(listeners);
    }

    public void RemoveVelocityListener(IVelocityListener value, bool removeComponentWhenEmpty = true) {
        var listeners = velocityListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveVelocityListener();
        } else {
            ReplaceVelocityListener(listeners);
        }
    }

    /// <summary>
    /// Shared WildcardPiece instance, used when its pool is empty.
    /// </summary>
    static readonly WildcardPieceComponent wildcardPieceComponent = new WildcardPieceComponent();

    public bool isWildcardPiece {
        get { return HasComponent(GameComponentsLookup.WildcardPiece); }
        set {
            if (value != isWildcardPiece) {
                var index = GameComponentsLookup.WildcardPiece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : wildcardPieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public WildcardPieceListenerComponent wildcardPieceListener { get { return (WildcardPieceListenerComponent)GetComponent(GameComponentsLookup.WildcardPieceListener); } }
    public bool hasWildcardPieceListener { get { return HasComponent(GameComponentsLookup.WildcardPieceListener); } }

    public void AddWildcardPieceListener(System.Collections.Generic.List<IWildcardPieceListener> newValue) {
        var index = GameComponentsLookup.WildcardPieceListener;
        var component = CreateComponent<WildcardPieceListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWildcardPieceListener(System.Collections.Generic.List<IWildcardPieceListener> newValue) {
        var index = GameComponentsLookup.WildcardPieceListener;
        var component = CreateComponent<WildcardPieceListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWildcardPieceListener() {
        RemoveComponent(GameComponentsLookup.WildcardPieceListener);
    }

    /// <summary>
    /// Like the other single-listener overloads, this appends in place and then calls Replace, so a
    /// duplicate registration is stored twice.
    /// </summary>
    public void AddWildcardPieceListener(IWildcardPieceListener value) {
        var listeners = hasWildcardPieceListener
            ? wildcardPieceListener.value
            : new System.Collections.Generic.List<IWildcardPieceListener>();
        listeners.Add(value);
        ReplaceWildcardPieceListener(listeners);
    }

    /// <summary>
    /// Removing the last wildcard piece listener detaches WildcardPieceListener unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveWildcardPieceListener(IWildcardPieceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = wildcardPieceListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWildcardPieceListener();
        } else {
            ReplaceWildcardPieceListener(listeners);
        }
    }
}
