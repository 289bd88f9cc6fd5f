/*
 * Wraps Entitas component storage for the GameState context, so callers read and write game-state
 * data through typed members instead of raw GameStateComponentsLookup indices. Data components are
 * built with CreateComponent, which reuses a pooled instance when one is waiting, then attached
 * with AddComponent or ReplaceComponent, so collectors see each change. Flags carry no data and
 * are toggled by bool setters that reuse a pooled or shared static instance. Listener components
 * hold a List of callbacks; the single-listener overloads edit that list in place and push it back
 * through Replace, so subscribing and unsubscribing are themselves replace events. Add expects the
 * index to be empty, while Replace works whether or not the component is present.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Typed accessors over the GameState component indices: a get, has, Add, Replace and Remove
/// for each data component, and a bool property for each flag.
/// </summary>
public sealed class GameStateEntity : Entitas.Entity {

    /// <summary>
    /// Shared fallback used when the pool for this index is empty. A flag has no fields, so every
    /// entity can point at the same object without state leaking between them.
    /// </summary>
    static readonly BlockPieceScoreBoostComponent blockPieceScoreBoostComponent = new BlockPieceScoreBoostComponent();

    public bool isBlockPieceScoreBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockPieceScoreBoost); }
        set {
            // Comparing with the current state first turns repeated writes into no-ops. Without
            // it, setting true twice would call AddComponent on a filled index, and setting false
            // on a clear entity would call RemoveComponent on nothing.
            if (value != isBlockPieceScoreBoost) {
                var index = GameStateComponentsLookup.BlockPieceScoreBoost;
                if (value) {
                    // Prefers a recycled instance from this index's pool and only falls back to
                    // the shared static when the pool is empty.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockPieceScoreBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Casts whatever GetComponent returns, with no has-check, so read
    /// hasBlockPieceScoreBoostListener first. The value handed back is the live List stored on the
    /// component, not a copy.
    /// </summary>
    public BlockPieceScoreBoostListenerComponent blockPieceScoreBoostListener { get { return (BlockPieceScoreBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener); } }
    public bool hasBlockPieceScoreBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener); } }

    /// <summary>
    /// Stores the caller's list by reference. AddComponent expects this slot to be empty, so for an
    /// entity that may already have listeners use Replace or the single-listener overload.
    /// </summary>
    public void AddBlockPieceScoreBoostListener(System.Collections.Generic.List<IBlockPieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockPieceScoreBoostListener;
        var component = CreateComponent<BlockPieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the list in a new component and swaps it in, which raises a replace notification even
    /// when the List object is the one already attached.
    /// </summary>
    public void ReplaceBlockPieceScoreBoostListener(System.Collections.Generic.List<IBlockPieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockPieceScoreBoostListener;
        var component = CreateComponent<BlockPieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockPieceScoreBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener);
    }

    /// <summary>
    /// Appends to the existing list in place when there is one, otherwise starts a new list; either
    /// way the result goes through Replace. Example: with [a] attached, adding b leaves [a, b] on a
    /// new component wrapping the same List object. Adding a listener twice keeps both entries, so
    /// it would be called twice.
    /// </summary>
    public void AddBlockPieceScoreBoostListener(IBlockPieceScoreBoostListener value) {
        var listeners = hasBlockPieceScoreBoostListener
            ? blockPieceScoreBoostListener.value
            : new System.Collections.Generic.List<IBlockPieceScoreBoostListener>();
        listeners.Add(value);
        ReplaceBlockPieceScoreBoostListener(listeners);
    }

    /// <summary>
    /// Requires the listener component to exist, because the getter is read unguarded. List.Remove
    /// drops only the first matching entry and does nothing when the value is absent; the list is
    /// still pushed back through Replace in that case.
    /// </summary>
    public void RemoveBlockPieceScoreBoostListener(IBlockPieceScoreBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockPieceScoreBoostListener.value;
        listeners.Remove(value);
        // Example: removing a from [a, b] leaves one entry, so the list is replaced. Removing b
        // then leaves zero, and with the default true the whole component is removed, so
        // hasBlockPieceScoreBoostListener turns false. Passing false keeps an empty list attached
        // instead.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockPieceScoreBoostListener();
        } else {
            ReplaceBlockPieceScoreBoostListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for this flag, shared by all entities because the component has no fields
    /// that could differ.
    /// </summary>
    static readonly BlockRemovePieceBoostComponent blockRemovePieceBoostComponent = new BlockRemovePieceBoostComponent();

    public bool isBlockRemovePieceBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockRemovePieceBoost); }
        set {
            // Guards against redundant toggles; without it a second true would reach AddComponent
            // on an index that is already filled.
            if (value != isBlockRemovePieceBoost) {
                var index = GameStateComponentsLookup.BlockRemovePieceBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockRemovePieceBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Unchecked cast from GetComponent; check hasBlockRemovePieceBoostListener before reading
    /// value.
    /// </summary>
    public BlockRemovePieceBoostListenerComponent blockRemovePieceBoostListener { get { return (BlockRemovePieceBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockRemovePieceBoostListener); } }
    public bool hasBlockRemovePieceBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockRemovePieceBoostListener); } }

    public void AddBlockRemovePieceBoostListener(System.Collections.Generic.List<IBlockRemovePieceBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockRemovePieceBoostListener;
        var component = CreateComponent<BlockRemovePieceBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockRemovePieceBoostListener(System.Collections.Generic.List<IBlockRemovePieceBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockRemovePieceBoostListener;
        var component = CreateComponent<BlockRemovePieceBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockRemovePieceBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockRemovePieceBoostListener);
    }

    /// <summary>
    /// A listener added twice stays in the list twice, because List.Add keeps duplicates, and each
    /// copy would be called.
    /// </summary>
    public void AddBlockRemovePieceBoostListener(IBlockRemovePieceBoostListener value) {
        var listeners = hasBlockRemovePieceBoostListener
            ? blockRemovePieceBoostListener.value
            : new System.Collections.Generic.List<IBlockRemovePieceBoostListener>();
        listeners.Add(value);
        ReplaceBlockRemovePieceBoostListener(listeners);
    }

    /// <summary>
    /// Removing the last listener drops the component unless removeComponentWhenEmpty is false. In
    /// that case an empty list stays attached and the has property stays true.
    /// </summary>
    public void RemoveBlockRemovePieceBoostListener(IBlockRemovePieceBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockRemovePieceBoostListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockRemovePieceBoostListener();
        } else {
            ReplaceBlockRemovePieceBoostListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for this flag, used only when no recycled instance is in the pool.
    /// </summary>
    static readonly BlockScoreMultiplierBoostComponent blockScoreMultiplierBoostComponent = new BlockScoreMultiplierBoostComponent();

    /// <summary>
    /// The getter is a plain HasComponent test, so the flag reads true exactly while a component
    /// sits at its index.
    /// </summary>
    public bool isBlockScoreMultiplierBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockScoreMultiplierBoost); }
        set {
            if (value != isBlockScoreMultiplierBoost) {
                var index = GameStateComponentsLookup.BlockScoreMultiplierBoost;
                if (value) {
                    // Pop hands back a recycled instance. Because the flag carries no data,
                    // nothing needs resetting before AddComponent.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockScoreMultiplierBoostComponent;

                    // AddComponent is where the entity's add event fires, so collectors watching
                    // this index react here.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Returns the stored component; reading it when hasBlockScoreMultiplierBoostListener is false
    /// goes to GetComponent for an empty index.
    /// </summary>
    public BlockScoreMultiplierBoostListenerComponent blockScoreMultiplierBoostListener { get { return (BlockScoreMultiplierBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener); } }
    public bool hasBlockScoreMultiplierBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener); } }

    /// <summary>
    /// Keeps the caller's List reference as is, so later edits made through the caller's reference
    /// also change the stored listeners.
    /// </summary>
    public void AddBlockScoreMultiplierBoostListener(System.Collections.Generic.List<IBlockScoreMultiplierBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockScoreMultiplierBoostListener;
        var component = CreateComponent<BlockScoreMultiplierBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockScoreMultiplierBoostListener(System.Collections.Generic.List<IBlockScoreMultiplierBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockScoreMultiplierBoostListener;
        var component = CreateComponent<BlockScoreMultiplierBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockScoreMultiplierBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener);
    }

    /// <summary>
    /// The existing list is modified before Replace runs, so the outgoing and incoming components
    /// wrap the same List object. Code holding the old component also sees the new listener.
    /// </summary>
    public void AddBlockScoreMultiplierBoostListener(IBlockScoreMultiplierBoostListener value) {
        var listeners = hasBlockScoreMultiplierBoostListener
            ? blockScoreMultiplierBoostListener.value
            : new System.Collections.Generic.List<IBlockScoreMultiplierBoostListener>();
        listeners.Add(value);
        ReplaceBlockScoreMultiplierBoostListener(listeners);
    }

    public void RemoveBlockScoreMultiplierBoostListener(IBlockScoreMultiplierBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockScoreMultiplierBoostListener.value;
        listeners.Remove(value);
        // Both conditions must hold to drop the component: the caller allows it and the count has
        // reached zero.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockScoreMultiplierBoostListener();
        } else {
            ReplaceBlockScoreMultiplierBoostListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for the BlockWildcardBoost flag when its pool is empty.
    /// </summary>
    static readonly BlockWildcardBoostComponent blockWildcardBoostComponent = new BlockWildcardBoostComponent();

    public bool isBlockWildcardBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockWildcardBoost); }
        set {
            // Skipping the write when the value already matches means no add or remove event fires
            // for a no-change assignment.
            if (value != isBlockWildcardBoost) {
                var index = GameStateComponentsLookup.BlockWildcardBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockWildcardBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Valid only while hasBlockWildcardBoostListener is true; value is the same List that the
    /// overloads below mutate.
    /// </summary>
    public BlockWildcardBoostListenerComponent blockWildcardBoostListener { get { return (BlockWildcardBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockWildcardBoostListener); } }
    public bool hasBlockWildcardBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockWildcardBoostListener); } }

    /// <summary>
    /// Use only on an entity without this listener component; the single-listener overload handles
    /// both cases.
    /// </summary>
    public void AddBlockWildcardBoostListener(System.Collections.Generic.List<IBlockWildcardBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockWildcardBoostListener;
        var component = CreateComponent<BlockWildcardBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockWildcardBoostListener(System.Collections.Generic.List<IBlockWildcardBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockWildcardBoostListener;
        var component = CreateComponent<BlockWildcardBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockWildcardBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockWildcardBoostListener);
    }

    /// <summary>
    /// The first subscription creates the list and later ones reuse it. Example: with no component,
    /// adding a builds [a] and attaches it through Replace, because ReplaceComponent adds the
    /// component when the index is empty.
    /// </summary>
    public void AddBlockWildcardBoostListener(IBlockWildcardBoostListener value) {
        var listeners = hasBlockWildcardBoostListener
            ? blockWildcardBoostListener.value
            : new System.Collections.Generic.List<IBlockWildcardBoostListener>();
        listeners.Add(value);
        ReplaceBlockWildcardBoostListener(listeners);
    }

    /// <summary>
    /// Unsubscribing a listener that was never added still sends the unchanged list back through
    /// Replace.
    /// </summary>
    public void RemoveBlockWildcardBoostListener(IBlockWildcardBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockWildcardBoostListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockWildcardBoostListener();
        } else {
            ReplaceBlockWildcardBoostListener(listeners);
        }
    }

    /// <summary>
    /// Cast of the stored component; valid only while hasCascade is true.
    /// </summary>
    public CascadeComponent cascade { get { return (CascadeComponent)GetComponent(GameStateComponentsLookup.Cascade); } }
    public bool hasCascade { get { return HasComponent(GameStateComponentsLookup.Cascade); } }

    /// <summary>
    /// CreateComponent may return a pooled CascadeComponent that still holds an old value, so value
    /// is written before the component is attached.
    /// </summary>
    public void AddCascade(int newValue) {
        var index = GameStateComponentsLookup.Cascade;
        var component = CreateComponent<CascadeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Unlike Add, this works whether or not Cascade is present. It raises a change on every call,
    /// even when newValue equals the current value, because a new component instance is always
    /// swapped in.
    /// </summary>
    public void ReplaceCascade(int newValue) {
        var index = GameStateComponentsLookup.Cascade;
        var component = CreateComponent<CascadeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Expects Cascade to be present; no has-check is made here.
    /// </summary>
    public void RemoveCascade() {
        RemoveComponent(GameStateComponentsLookup.Cascade);
    }

    /// <summary>
    /// Live listener list for Cascade changes; read only after hasCascadeListener.
    /// </summary>
    public CascadeListenerComponent cascadeListener { get { return (CascadeListenerComponent)GetComponent(GameStateComponentsLookup.CascadeListener); } }
    public bool hasCascadeListener { get { return HasComponent(GameStateComponentsLookup.CascadeListener); } }

    /// <summary>
    /// Attaches an entire list in one step. The entity must not already carry a CascadeListener
    /// component.
    /// </summary>
    public void AddCascadeListener(System.Collections.Generic.List<ICascadeListener> newValue) {
        var index = GameStateComponentsLookup.CascadeListener;
        var component = CreateComponent<CascadeListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCascadeListener(System.Collections.Generic.List<ICascadeListener> newValue) {
        var index = GameStateComponentsLookup.CascadeListener;
        var component = CreateComponent<CascadeListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCascadeListener() {
        RemoveComponent(GameStateComponentsLookup.CascadeListener);
    }

    /// <summary>
    /// Reads the current list through the getter only after the has-check, so a first subscriber
    /// gets a fresh list instead of a failed lookup.
    /// </summary>
    public void AddCascadeListener(ICascadeListener value) {
        var listeners = hasCascadeListener
            ? cascadeListener.value
            : new System.Collections.Generic.List<ICascadeListener>();
        listeners.Add(value);
        ReplaceCascadeListener(listeners);
    }

    /// <summary>
    /// Reaches cascadeListener.value without checking hasCascadeListener, so the component must
    /// already exist when this is called.
    /// </summary>
    public void RemoveCascadeListener(ICascadeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = cascadeListener.value;
        listeners.Remove(value);
        // With the default argument, unsubscribing the only listener removes CascadeListener
        // entirely; a later AddCascadeListener(value) then starts a new list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCascadeListener();
        } else {
            ReplaceCascadeListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for the CheckGameOver flag. This flag has no listener component among these
    /// accessors.
    /// </summary>
    static readonly CheckGameOverComponent checkGameOverComponent = new CheckGameOverComponent();

    public bool isCheckGameOver {
        get { return HasComponent(GameStateComponentsLookup.CheckGameOver); }
        set {
            // A no-op when the flag already matches, so setting it true on every frame does not
            // re-add the component.
            if (value != isCheckGameOver) {
                var index = GameStateComponentsLookup.CheckGameOver;
                if (value) {
                    // Recycled instance if the pool has one, shared static otherwise; both are
                    // interchangeable because the flag has no fields.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : checkGameOverComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag removes the component, which is the removal that groups
                    // matching on CheckGameOver observe.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// All three fields live on one component, so reading cooldown gives a consistent value,
    /// startValue and autoDestroy from the same write.
    /// </summary>
    public CooldownComponent cooldown { get { return (CooldownComponent)GetComponent(GameStateComponentsLookup.Cooldown); } }
    public bool hasCooldown { get { return HasComponent(GameStateComponentsLookup.Cooldown); } }

    /// <summary>
    /// All three fields are filled on the possibly recycled instance before AddComponent, so no
    /// stale startValue or autoDestroy from an earlier use survives.
    /// </summary>
    public void AddCooldown(int newValue, int newStartValue, bool newAutoDestroy) {
        var index = GameStateComponentsLookup.Cooldown;
        var component = CreateComponent<CooldownComponent>(index);
        component.value = newValue;
        component.startValue = newStartValue;
        component.autoDestroy = newAutoDestroy;
        AddComponent(index, component);
    }

    /// <summary>
    /// Every call supplies all three fields. To change only value, pass the current startValue and
    /// autoDestroy read from cooldown: with (5, 10, true) attached, ReplaceCooldown(4,
    /// cooldown.startValue, cooldown.autoDestroy) gives (4, 10, true).
    /// </summary>
    public void ReplaceCooldown(int newValue, int newStartValue, bool newAutoDestroy) {
        var index = GameStateComponentsLookup.Cooldown;
        var component = CreateComponent<CooldownComponent>(index);
        component.value = newValue;
        component.startValue = newStartValue;
        component.autoDestroy = newAutoDestroy;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all three fields at once; there is no way to clear just one of them.
    /// </summary>
    public void RemoveCooldown() {
        RemoveComponent(GameStateComponentsLookup.Cooldown);
    }

    /// <summary>
    /// Returns the stored listener component for Cooldown; check hasCooldownListener first.
    /// </summary>
    public CooldownListenerComponent cooldownListener { get { return (CooldownListenerComponent)GetComponent(GameStateComponentsLookup.CooldownListener); } }
    public bool hasCooldownListener { get { return HasComponent(GameStateComponentsLookup.CooldownListener); } }

    /// <summary>
    /// The list passed in becomes the stored list itself, not a copy of it.
    /// </summary>
    public void AddCooldownListener(System.Collections.Generic.List<ICooldownListener> newValue) {
        var index = GameStateComponentsLookup.CooldownListener;
        var component = CreateComponent<CooldownListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCooldownListener(System.Collections.Generic.List<ICooldownListener> newValue) {
        var index = GameStateComponentsLookup.CooldownListener;
        var component = CreateComponent<CooldownListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCooldownListener() {
        RemoveComponent(GameStateComponentsLookup.CooldownListener);
    }

    /// <summary>
    /// Each call pushes a new component through Replace, so adding three listeners in a row raises
    /// three replace events on this index.
    /// </summary>
    public void AddCooldownListener(ICooldownListener value) {
        var listeners = hasCooldownListener
            ? cooldownListener.value
            : new System.Collections.Generic.List<ICooldownListener>();
        listeners.Add(value);
        ReplaceCooldownListener(listeners);
    }

    /// <summary>
    /// The default removeComponentWhenEmpty of true means the last unsubscribe also clears
    /// hasCooldownListener.
    /// </summary>
    public void RemoveCooldownListener(ICooldownListener value, bool removeComponentWhenEmpty = true) {
        var listeners = cooldownListener.value;
        listeners.Remove(value);
        // When this condition is false, either because listeners remain or because the caller
        // passed false, the edited list is reattached through Replace.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCooldownListener();
        } else {
            ReplaceCooldownListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for Destroyed. The collector in GameStateDestroyedEventSystem fires when
    /// this flag is added.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    public bool isDestroyed {
        get { return HasComponent(GameStateComponentsLookup.Destroyed); }
        set {
            // Setting true on an entity already marked does nothing here, so the Destroyed.Added()
            // trigger is not fired a second time for the same entity.
            if (value != isDestroyed) {
                var index = GameStateComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    // This AddComponent is the add event that the Destroyed.Added() collector
                    // picks up.
                    AddComponent(index, component);
                } else {
                    // Clearing Destroyed is a removal, not an add, so the event system's trigger
                    // does not react to it.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the GameOver flag.
    /// </summary>
    static readonly GameOverComponent gameOverComponent = new GameOverComponent();

    public bool isGameOver {
        get { return HasComponent(GameStateComponentsLookup.GameOver); }
        set {
            // Equal values skip both branches, so repeated sets produce no component events.
            if (value != isGameOver) {
                var index = GameStateComponentsLookup.GameOver;
                if (value) {
                    // The pool is checked before the static is used, so recycled instances are
                    // consumed first.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameOverComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live list of GameOver listeners; only valid when hasGameOverListener is true.
    /// </summary>
    public GameOverListenerComponent gameOverListener { get { return (GameOverListenerComponent)GetComponent(GameStateComponentsLookup.GameOverListener); } }
    public bool hasGameOverListener { get { return HasComponent(GameStateComponentsLookup.GameOverListener); } }

    /// <summary>
    /// Attaches a whole listener list; fails if a GameOverListener component is already present, as
    /// AddComponent does for any filled index.
    /// </summary>
    public void AddGameOverListener(System.Collections.Generic.List<IGameOverListener> newValue) {
        var index = GameStateComponentsLookup.GameOverListener;
        var component = CreateComponent<GameOverListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with the same List object still swaps in a new component wrapping it.
    /// </summary>
    public void ReplaceGameOverListener(System.Collections.Generic.List<IGameOverListener> newValue) {
        var index = GameStateComponentsLookup.GameOverListener;
        var component = CreateComponent<GameOverListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameOverListener() {
        RemoveComponent(GameStateComponentsLookup.GameOverListener);
    }

    /// <summary>
    /// Entries keep insertion order, since List.Add appends; this is the order in which any code
    /// looping over the list sees them.
    /// </summary>
    public void AddGameOverListener(IGameOverListener value) {
        var listeners = hasGameOverListener
            ? gameOverListener.value
            : new System.Collections.Generic.List<IGameOverListener>();
        listeners.Add(value);
        ReplaceGameOverListener(listeners);
    }

    /// <summary>
    /// Depends on hasGameOverListener being true beforehand; the getter is read directly.
    /// </summary>
    public void RemoveGameOverListener(IGameOverListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameOverListener.value;
        listeners.Remove(value);
        // Emptying the list with the default argument removes the component, so
        // hasGameOverListener reports false afterwards.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameOverListener();
        } else {
            ReplaceGameOverListener(listeners);
        }
    }

    /// <summary>
    /// The silent field is the only data; whether the entity is paused in this sense is read
    /// through hasGamePaused.
    /// </summary>
    public GamePausedComponent gamePaused { get { return (GamePausedComponent)GetComponent(GameStateComponentsLookup.GamePaused); } }
    public bool hasGamePaused { get { return HasComponent(GameStateComponentsLookup.GamePaused); } }

    /// <summary>
    /// Writes silent on a possibly recycled instance before attaching, so a pooled component's old
    /// silent value never leaks through.
    /// </summary>
    public void AddGamePaused(bool newSilent) {
        var index = GameStateComponentsLookup.GamePaused;
        var component = CreateComponent<GamePausedComponent>(index);
        component.silent = newSilent;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes silent without a remove step, so hasGamePaused stays true across the change.
    /// </summary>
    public void ReplaceGamePaused(bool newSilent) {
        var index = GameStateComponentsLookup.GamePaused;
        var component = CreateComponent<GamePausedComponent>(index);
        component.silent = newSilent;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing GamePaused is a separate event from replacing it; listeners kept for removal use
    /// GamePausedRemovedListener below.
    /// </summary>
    public void RemoveGamePaused() {
        RemoveComponent(GameStateComponentsLookup.GamePaused);
    }

    /// <summary>
    /// Callbacks kept for GamePaused; a separate list from GamePausedRemovedListener.
    /// </summary>
    public GamePausedListenerComponent gamePausedListener { get { return (GamePausedListenerComponent)GetComponent(GameStateComponentsLookup.GamePausedListener); } }
    public bool hasGamePausedListener { get { return HasComponent(GameStateComponentsLookup.GamePausedListener); } }

    public void AddGamePausedListener(System.Collections.Generic.List<IGamePausedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedListener;
        var component = CreateComponent<GamePausedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGamePausedListener(System.Collections.Generic.List<IGamePausedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedListener;
        var component = CreateComponent<GamePausedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePausedListener() {
        RemoveComponent(GameStateComponentsLookup.GamePausedListener);
    }

    /// <summary>
    /// Subscribing here does not subscribe to the removed-listener list; an object interested in
    /// both must be added to each.
    /// </summary>
    public void AddGamePausedListener(IGamePausedListener value) {
        var listeners = hasGamePausedListener
            ? gamePausedListener.value
            : new System.Collections.Generic.List<IGamePausedListener>();
        listeners.Add(value);
        ReplaceGamePausedListener(listeners);
    }

    /// <summary>
    /// Unguarded read of gamePausedListener, so there must already be a GamePausedListener
    /// component.
    /// </summary>
    public void RemoveGamePausedListener(IGamePausedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gamePausedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGamePausedListener();
        } else {
            ReplaceGamePausedListener(listeners);
        }
    }

    /// <summary>
    /// Separate list from gamePausedListener; the two are stored at different indices and never
    /// share entries.
    /// </summary>
    public GamePausedRemovedListenerComponent gamePausedRemovedListener { get { return (GamePausedRemovedListenerComponent)GetComponent(GameStateComponentsLookup.GamePausedRemovedListener); } }
    public bool hasGamePausedRemovedListener { get { return HasComponent(GameStateComponentsLookup.GamePausedRemovedListener); } }

    /// <summary>
    /// Attaches a complete removed-listener list to an entity that has none yet.
    /// </summary>
    public void AddGamePausedRemovedListener(System.Collections.Generic.List<IGamePausedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedRemovedListener;
        var component = CreateComponent<GamePausedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGamePausedRemovedListener(System.Collections.Generic.List<IGamePausedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedRemovedListener;
        var component = CreateComponent<GamePausedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePausedRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.GamePausedRemovedListener);
    }

    /// <summary>
    /// Creates the list on first use and reuses it afterwards, always finishing with Replace so the
    /// subscription registers as a component change.
    /// </summary>
    public void AddGamePausedRemovedListener(IGamePausedRemovedListener value) {
        var listeners = hasGamePausedRemovedListener
            ? gamePausedRemovedListener.value
            : new System.Collections.Generic.List<IGamePausedRemovedListener>();
        listeners.Add(value);
        ReplaceGamePausedRemovedListener(listeners);
    }

    /// <summary>
    /// Expects a GamePausedRemovedListener component to exist, since its value is read before any
    /// check.
    /// </summary>
    public void RemoveGamePausedRemovedListener(IGamePausedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gamePausedRemovedListener.value;
        listeners.Remove(value);
        // Dropping the last entry removes the component when removeComponentWhenEmpty is true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGamePausedRemovedListener();
        } else {
            ReplaceGamePausedRemovedListener(listeners);
        }
    }

    /// <summary>
    /// GameStateDestroyedEventSystem reads value from here for each collected entity, after its
    /// Filter has checked hasGameStateDestroyedListener.
    /// </summary>
    public GameStateDestroyedListenerComponent gameStateDestroyedListener { get { return (GameStateDestroyedListenerComponent)GetComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }
    public bool hasGameStateDestroyedListener { get { return HasComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }

    /// <summary>
    /// The list attached here is what the event system copies into its buffer before calling
    /// OnDestroyed.
    /// </summary>
    public void AddGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        var component = CreateComponent<GameStateDestroyedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing the list while the event system is dispatching does not change that dispatch,
    /// because the system loops over its own copy.
    /// </summary>
    public void ReplaceGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        var component = CreateComponent<GameStateDestroyedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateDestroyedListener() {
        RemoveComponent(GameStateComponentsLookup.GameStateDestroyedListener);
    }

    /// <summary>
    /// Listeners added here are called by GameStateDestroyedEventSystem, in the order they were
    /// added, when Destroyed is added to this same entity.
    /// </summary>
    public void AddGameStateDestroyedListener(IGameStateDestroyedListener value) {
        var listeners = hasGameStateDestroyedListener
            ? gameStateDestroyedListener.value
            : new System.Collections.Generic.List<IGameStateDestroyedListener>();
        listeners.Add(value);
        ReplaceGameStateDestroyedListener(listeners);
    }

    /// <summary>
    /// Can be called from inside OnDestroyed without disturbing that dispatch, since the event
    /// system loops over its own copy of the list.
    /// </summary>
    public void RemoveGameStateDestroyedListener(IGameStateDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameStateDestroyedListener.value;
        listeners.Remove(value);
        // If the last listener is removed with the default argument, the component goes away, and
        // a later Destroyed on this entity fails the event system's Filter and calls nobody.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameStateDestroyedListener();
        } else {
            ReplaceGameStateDestroyedListener(listeners);
        }
    }

    /// <summary>
    /// Holds a BigInteger; check hasHighscore before reading it.
    /// </summary>
    public HighscoreComponent highscore { get { return (HighscoreComponent)GetComponent(GameStateComponentsLookup.Highscore); } }
    public bool hasHighscore { get { return HasComponent(GameStateComponentsLookup.Highscore); } }

    /// <summary>
    /// BigInteger has no fixed width, so a large highscore does not wrap around the way an int
    /// would past 2,147,483,647.
    /// </summary>
    public void AddHighscore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Highscore;
        var component = CreateComponent<HighscoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the whole component with a new instance, raising a replace event even when the
    /// score did not rise.
    /// </summary>
    public void ReplaceHighscore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Highscore;
        var component = CreateComponent<HighscoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHighscore() {
        RemoveComponent(GameStateComponentsLookup.Highscore);
    }

    /// <summary>
    /// Live listener list for Highscore; check hasHighscoreListener first.
    /// </summary>
    public HighscoreListenerComponent highscoreListener { get { return (HighscoreListenerComponent)GetComponent(GameStateComponentsLookup.HighscoreListener); } }
    public bool hasHighscoreListener { get { return HasComponent(GameStateComponentsLookup.HighscoreListener); } }

    public void AddHighscoreListener(System.Collections.Generic.List<IHighscoreListener> newValue) {
        var index = GameStateComponentsLookup.HighscoreListener;
        var component = CreateComponent<HighscoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHighscoreListener(System.Collections.Generic.List<IHighscoreListener> newValue) {
        var index = GameStateComponentsLookup.HighscoreListener;
        var component = CreateComponent<HighscoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHighscoreListener() {
        RemoveComponent(GameStateComponentsLookup.HighscoreListener);
    }

    /// <summary>
    /// Duplicates are not filtered out: adding the same listener twice stores it twice.
    /// </summary>
    public void AddHighscoreListener(IHighscoreListener value) {
        var listeners = hasHighscoreListener
            ? highscoreListener.value
            : new System.Collections.Generic.List<IHighscoreListener>();
        listeners.Add(value);
        ReplaceHighscoreListener(listeners);
    }

    /// <summary>
    /// Removes a single occurrence; a listener added twice needs two calls to be gone completely.
    /// </summary>
    public void RemoveHighscoreListener(IHighscoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = highscoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHighscoreListener();
        } else {
            ReplaceHighscoreListener(listeners);
        }
    }

    /// <summary>
    /// Holds one int; valid only while hasLevelUpTimeInterval is true.
    /// </summary>
    public LevelUpTimeIntervalComponent levelUpTimeInterval { get { return (LevelUpTimeIntervalComponent)GetComponent(GameStateComponentsLookup.LevelUpTimeInterval); } }
    public bool hasLevelUpTimeInterval { get { return HasComponent(GameStateComponentsLookup.LevelUpTimeInterval); } }

    /// <summary>
    /// AddComponent fails if LevelUpTimeInterval is already on the entity, so for updates use
    /// ReplaceLevelUpTimeInterval.
    /// </summary>
    public void AddLevelUpTimeInterval(int newValue) {
        var index = GameStateComponentsLookup.LevelUpTimeInterval;
        var component = CreateComponent<LevelUpTimeIntervalComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works for first-time setting too, since ReplaceComponent adds the component when the index
    /// is empty.
    /// </summary>
    public void ReplaceLevelUpTimeInterval(int newValue) {
        var index = GameStateComponentsLookup.LevelUpTimeInterval;
        var component = CreateComponent<LevelUpTimeIntervalComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelUpTimeInterval() {
        RemoveComponent(GameStateComponentsLookup.LevelUpTimeInterval);
    }

    /// <summary>
    /// Holds one int; read only while hasLifetimeMultiplier is true.
    /// </summary>
    public LifetimeMultiplierComponent lifetimeMultiplier { get { return (LifetimeMultiplierComponent)GetComponent(GameStateComponentsLookup.LifetimeMultiplier); } }
    public bool hasLifetimeMultiplier { get { return HasComponent(GameStateComponentsLookup.LifetimeMultiplier); } }

    /// <summary>
    /// The int is written onto the component before it is attached, so observers never see a pooled
    /// instance's earlier value.
    /// </summary>
    public void AddLifetimeMultiplier(int newValue) {
        var index = GameStateComponentsLookup.LifetimeMultiplier;
        var component = CreateComponent<LifetimeMultiplierComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call swaps in a new component, so listeners registered through
    /// LifetimeMultiplierListener see every replace, including ones with an unchanged value.
    /// </summary>
    public void ReplaceLifetimeMultiplier(int newValue) {
        var index = GameStateComponentsLookup.LifetimeMultiplier;
        var component = CreateComponent<LifetimeMultiplierComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLifetimeMultiplier() {
        RemoveComponent(GameStateComponentsLookup.LifetimeMultiplier);
    }

    /// <summary>
    /// Returns the live listener list for LifetimeMultiplier; check hasLifetimeMultiplierListener
    /// first.
    /// </summary>
    public LifetimeMultiplierListenerComponent lifetimeMultiplierListener { get { return (LifetimeMultiplierListenerComponent)GetComponent(GameStateComponentsLookup.LifetimeMultiplierListener); } }
    public bool hasLifetimeMultiplierListener { get { return HasComponent(GameStateComponentsLookup.LifetimeMultiplierListener); } }

    public void AddLifetimeMultiplierListener(System.Collections.Generic.List<ILifetimeMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.LifetimeMultiplierListener;
        var component = CreateComponent<LifetimeMultiplierListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLifetimeMultiplierListener(System.Collections.Generic.List<ILifetimeMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.LifetimeMultiplierListener;
        var component = CreateComponent<LifetimeMultiplierListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLifetimeMultiplierListener() {
        RemoveComponent(GameStateComponentsLookup.LifetimeMultiplierListener);
    }

    /// <summary>
    /// Mutates the current list when present, then reattaches it, so the subscription counts as a
    /// replace on LifetimeMultiplierListener.
    /// </summary>
    public void AddLifetimeMultiplierListener(ILifetimeMultiplierListener value) {
        var listeners = hasLifetimeMultiplierListener
            ? lifetimeMultiplierListener.value
            : new System.Collections.Generic.List<ILifetimeMultiplierListener>();
        listeners.Add(value);
        ReplaceLifetimeMultiplierListener(listeners);
    }

    /// <summary>
    /// The listener component must already exist, because its value is fetched without a has-check.
    /// </summary>
    public void RemoveLifetimeMultiplierListener(ILifetimeMultiplierListener value, bool removeComponentWhenEmpty = true) {
        var listeners = lifetimeMultiplierListener.value;
        listeners.Remove(value);
        // Example: removing the sole listener from [a] leaves zero entries, so the component is
        // removed under the default argument.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLifetimeMultiplierListener();
        } else {
            ReplaceLifetimeMultiplierListener(listeners);
        }
    }

    /// <summary>
    /// Holds one int; check hasLostCount before reading it.
    /// </summary>
    public LostCountComponent lostCount { get { return (LostCountComponent)GetComponent(GameStateComponentsLookup.LostCount); } }
    public bool hasLostCount { get { return HasComponent(GameStateComponentsLookup.LostCount); } }

    /// <summary>
    /// The entity must not already carry LostCount; AddComponent does not overwrite.
    /// </summary>
    public void AddLostCount(int newValue) {
        var index = GameStateComponentsLookup.LostCount;
        var component = CreateComponent<LostCountComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the full new count rather than a delta: to add one, pass lostCount.value + 1, so 3
    /// becomes 4.
    /// </summary>
    public void ReplaceLostCount(int newValue) {
        var index = GameStateComponentsLookup.LostCount;
        var component = CreateComponent<LostCountComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLostCount() {
        RemoveComponent(GameStateComponentsLookup.LostCount);
    }

    /// <summary>
    /// Holds a GameEntity array; check hasMatchProxy before reading it.
    /// </summary>
    public MatchProxyComponent matchProxy { get { return (MatchProxyComponent)GetComponent(GameStateComponentsLookup.MatchProxy); } }
    public bool hasMatchProxy { get { return HasComponent(GameStateComponentsLookup.MatchProxy); } }

    /// <summary>
    /// Stores the array reference itself, so later writes into the caller's array show through
    /// matchProxy.value without any event.
    /// </summary>
    public void AddMatchProxy(GameEntity[] newValue) {
        var index = GameStateComponentsLookup.MatchProxy;
        var component = CreateComponent<MatchProxyComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping in a new array is the only way to make the change visible as a replace; editing
    /// elements in place raises nothing.
    /// </summary>
    public void ReplaceMatchProxy(GameEntity[] newValue) {
        var index = GameStateComponentsLookup.MatchProxy;
        var component = CreateComponent<MatchProxyComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMatchProxy() {
        RemoveComponent(GameStateComponentsLookup.MatchProxy);
    }

    /// <summary>
    /// The stored HashSet is shared with whoever passed it in.
    /// </summary>
    public MovablePiecesComponent movablePieces { get { return (MovablePiecesComponent)GetComponent(GameStateComponentsLookup.MovablePieces); } }
    public bool hasMovablePieces { get { return HasComponent(GameStateComponentsLookup.MovablePieces); } }

    /// <summary>
    /// A HashSet keeps each int at most once, so adding an id that is already present leaves the
    /// set unchanged.
    /// </summary>
    public void AddMovablePieces(System.Collections.Generic.HashSet<int> newValue) {
        var index = GameStateComponentsLookup.MovablePieces;
        var component = CreateComponent<MovablePiecesComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace with the same set object still counts as a change event, because a new component
    /// wrapping it is swapped in.
    /// </summary>
    public void ReplaceMovablePieces(System.Collections.Generic.HashSet<int> newValue) {
        var index = GameStateComponentsLookup.MovablePieces;
        var component = CreateComponent<MovablePiecesComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMovablePieces() {
        RemoveComponent(GameStateComponentsLookup.MovablePieces);
    }

    /// <summary>
    /// Three int fields under one component: tick, increaseEvery and increases.
    /// </summary>
    public MoveCooldownComponent moveCooldown { get { return (MoveCooldownComponent)GetComponent(GameStateComponentsLookup.MoveCooldown); } }
    public bool hasMoveCooldown { get { return HasComponent(GameStateComponentsLookup.MoveCooldown); } }

    /// <summary>
    /// All three fields are overwritten on the recycled or new instance before it is attached.
    /// </summary>
    public void AddMoveCooldown(int newTick, int newIncreaseEvery, int newIncreases) {
        var index = GameStateComponentsLookup.MoveCooldown;
        var component = CreateComponent<MoveCooldownComponent>(index);
        component.tick = newTick;
        component.increaseEvery = newIncreaseEvery;
        component.increases = newIncreases;
        AddComponent(index, component);
    }

    /// <summary>
    /// To change only tick, pass the current increaseEvery and increases back in: with (2, 5, 1)
    /// attached, ReplaceMoveCooldown(3, moveCooldown.increaseEvery, moveCooldown.increases) gives
    /// (3, 5, 1).
    /// </summary>
    public void ReplaceMoveCooldown(int newTick, int newIncreaseEvery, int newIncreases) {
        var index = GameStateComponentsLookup.MoveCooldown;
        var component = CreateComponent<MoveCooldownComponent>(index);
        component.tick = newTick;
        component.increaseEvery = newIncreaseEvery;
        component.increases = newIncreases;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveCooldown() {
        RemoveComponent(GameStateComponentsLookup.MoveCooldown);
    }

    /// <summary>
    /// Holds one int; valid only while hasNextRoundFirstPieceScore is true.
    /// </summary>
    public NextRoundFirstPieceScoreComponent nextRoundFirstPieceScore { get { return (NextRoundFirstPieceScoreComponent)GetComponent(GameStateComponentsLookup.NextRoundFirstPieceScore); } }
    public bool hasNextRoundFirstPieceScore { get { return HasComponent(GameStateComponentsLookup.NextRoundFirstPieceScore); } }

    /// <summary>
    /// The int is set on the component before it reaches the entity.
    /// </summary>
    public void AddNextRoundFirstPieceScore(int newValue) {
        var index = GameStateComponentsLookup.NextRoundFirstPieceScore;
        var component = CreateComponent<NextRoundFirstPieceScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing keeps hasNextRoundFirstPieceScore true throughout; only the value changes.
    /// </summary>
    public void ReplaceNextRoundFirstPieceScore(int newValue) {
        var index = GameStateComponentsLookup.NextRoundFirstPieceScore;
        var component = CreateComponent<NextRoundFirstPieceScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveNextRoundFirstPieceScore() {
        RemoveComponent(GameStateComponentsLookup.NextRoundFirstPieceScore);
    }

    /// <summary>
    /// Holds one int; check hasPendingBoostActivate before reading it.
    /// </summary>
    public PendingBoostActivateComponent pendingBoostActivate { get { return (PendingBoostActivateComponent)GetComponent(GameStateComponentsLookup.PendingBoostActivate); } }
    public bool hasPendingBoostActivate { get { return HasComponent(GameStateComponentsLookup.PendingBoostActivate); } }

    /// <summary>
    /// Fails if the component is already attached; the presence test is hasPendingBoostActivate.
    /// </summary>
    public void AddPendingBoostActivate(int newValue) {
        var index = GameStateComponentsLookup.PendingBoostActivate;
        var component = CreateComponent<PendingBoostActivateComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePendingBoostActivate(int newValue) {
        var index = GameStateComponentsLookup.PendingBoostActivate;
        var component = CreateComponent<PendingBoostActivateComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// After this, hasPendingBoostActivate is false and the getter above can no longer be read.
    /// </summary>
    public void RemovePendingBoostActivate() {
        RemoveComponent(GameStateComponentsLookup.PendingBoostActivate);
    }

    /// <summary>
    /// Holds one int; valid only while hasPendingMerge is true.
    /// </summary>
    public PendingMergeComponent pendingMerge { get { return (PendingMergeComponent)GetComponent(GameStateComponentsLookup.PendingMerge); } }
    public bool hasPendingMerge { get { return HasComponent(GameStateComponentsLookup.PendingMerge); } }

    /// <summary>
    /// Attaching fires an add event for this index, which differs from the replace event
    /// ReplacePendingMerge raises.
    /// </summary>
    public void AddPendingMerge(int newValue) {
        var index = GameStateComponentsLookup.PendingMerge;
        var component = CreateComponent<PendingMergeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Also usable when no PendingMerge exists yet, in which case the component is added.
    /// </summary>
    public void ReplacePendingMerge(int newValue) {
        var index = GameStateComponentsLookup.PendingMerge;
        var component = CreateComponent<PendingMergeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePendingMerge() {
        RemoveComponent(GameStateComponentsLookup.PendingMerge);
    }

    /// <summary>
    /// Shared fallback for the PieceScoreBoostInfoSeen flag.
    /// </summary>
    static readonly PieceScoreBoostInfoSeenComponent pieceScoreBoostInfoSeenComponent = new PieceScoreBoostInfoSeenComponent();

    public bool isPieceScoreBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeen); }
        set {
            // Guard so that repeated true writes do not attempt a second AddComponent.
            if (value != isPieceScoreBoostInfoSeen) {
                var index = GameStateComponentsLookup.PieceScoreBoostInfoSeen;
                if (value) {
                    // The pool is queried per call; an empty pool falls back to the shared static
                    // instance.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live list of listeners for this flag; requires hasPieceScoreBoostInfoSeenListener.
    /// </summary>
    public PieceScoreBoostInfoSeenListenerComponent pieceScoreBoostInfoSeenListener { get { return (PieceScoreBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener); } }
    public bool hasPieceScoreBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener); } }

    public void AddPieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostInfoSeenListener;
        var component = CreateComponent<PieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostInfoSeenListener;
        var component = CreateComponent<PieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener);
    }

    /// <summary>
    /// Adds to the end of the current list, creating it if absent, then goes through Replace so the
    /// change is observable.
    /// </summary>
    public void AddPieceScoreBoostInfoSeenListener(IPieceScoreBoostInfoSeenListener value) {
        var listeners = hasPieceScoreBoostInfoSeenListener
            ? pieceScoreBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// Fails at the getter if no listener component is attached.
    /// </summary>
    public void RemovePieceScoreBoostInfoSeenListener(IPieceScoreBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostInfoSeenListener.value;
        listeners.Remove(value);
        // Reaching zero listeners removes the component by default; pass false to keep an empty
        // list in place.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostInfoSeenListener();
        } else {
            ReplacePieceScoreBoostInfoSeenListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for PieceScoreBoostNoAdAvailable when the pool has none.
    /// </summary>
    static readonly PieceScoreBoostNoAdAvailableComponent pieceScoreBoostNoAdAvailableComponent = new PieceScoreBoostNoAdAvailableComponent();

    public bool isPieceScoreBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailable); }
        set {
            // Writing the current value again does nothing, so no component event fires for it.
            if (value != isPieceScoreBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostNoAdAvailableComponent;

                    // This is the only line in the setter that adds the flag, and the add event
                    // fires here.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list for this flag's listeners; check the has property first.
    /// </summary>
    public PieceScoreBoostNoAdAvailableListenerComponent pieceScoreBoostNoAdAvailableListener { get { return (PieceScoreBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener); } }
    public bool hasPieceScoreBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener); } }

    public void AddPieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener;
        var component = CreateComponent<PieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener;
        var component = CreateComponent<PieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Always ends with Replace, so even the first subscription, which creates the list, attaches
    /// it by replacing an empty index.
    /// </summary>
    public void AddPieceScoreBoostNoAdAvailableListener(IPieceScoreBoostNoAdAvailableListener value) {
        var listeners = hasPieceScoreBoostNoAdAvailableListener
            ? pieceScoreBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// Expects a listener component to be present, because its list is read directly.
    /// </summary>
    public void RemovePieceScoreBoostNoAdAvailableListener(IPieceScoreBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        // Default behaviour cleans up an emptied listener list by removing the whole component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostNoAdAvailableListener();
        } else {
            ReplacePieceScoreBoostNoAdAvailableListener(listeners);
        }
    }

    /// <summary>
    /// Holds one int; check hasPieceScoreBoosts before reading it.
    /// </summary>
    public PieceScoreBoostsComponent pieceScoreBoosts { get { return (PieceScoreBoostsComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoosts); } }
    public bool hasPieceScoreBoosts { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoosts); } }

    /// <summary>
    /// Writes value and then attaches it; a second Add on the same entity fails.
    /// </summary>
    public void AddPieceScoreBoosts(int newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoosts;
        var component = CreateComponent<PieceScoreBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the new total rather than a change. Going from 2 to 1 means passing
    /// pieceScoreBoosts.value - 1.
    /// </summary>
    public void ReplacePieceScoreBoosts(int newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoosts;
        var component = CreateComponent<PieceScoreBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoosts() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoosts);
    }

    /// <summary>
    /// Listener list for PieceScoreBoosts changes; only valid when its has property is true.
    /// </summary>
    public PieceScoreBoostsListenerComponent pieceScoreBoostsListener { get { return (PieceScoreBoostsListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostsListener); } }
    public bool hasPieceScoreBoostsListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostsListener); } }

    public void AddPieceScoreBoostsListener(System.Collections.Generic.List<IPieceScoreBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostsListener;
        var component = CreateComponent<PieceScoreBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostsListener(System.Collections.Generic.List<IPieceScoreBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostsListener;
        var component = CreateComponent<PieceScoreBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostsListener);
    }

    /// <summary>
    /// Duplicate subscriptions are kept, as List.Add does not check membership.
    /// </summary>
    public void AddPieceScoreBoostsListener(IPieceScoreBoostsListener value) {
        var listeners = hasPieceScoreBoostsListener
            ? pieceScoreBoostsListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostsListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostsListener(listeners);
    }

    /// <summary>
    /// Removes the first matching entry only, then reattaches or drops the list depending on what
    /// remains.
    /// </summary>
    public void RemovePieceScoreBoostsListener(IPieceScoreBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostsListener.value;
        listeners.Remove(value);
        // Zero left and the default argument means the component is removed rather than kept
        // empty.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostsListener();
        } else {
            ReplacePieceScoreBoostsListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for PieceScoreBoostUnlocked.
    /// </summary>
    static readonly PieceScoreBoostUnlockedComponent pieceScoreBoostUnlockedComponent = new PieceScoreBoostUnlockedComponent();

    public bool isPieceScoreBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostUnlocked); }
        set {
            // Only a real change of state reaches AddComponent or RemoveComponent.
            if (value != isPieceScoreBoostUnlocked) {
                var index = GameStateComponentsLookup.PieceScoreBoostUnlocked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    // Removal hands the component back to Entitas, which is how later Pop calls
                    // find recycled instances.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live list of listeners; read only after hasPieceScoreBoostUnlockedListener.
    /// </summary>
    public PieceScoreBoostUnlockedListenerComponent pieceScoreBoostUnlockedListener { get { return (PieceScoreBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener); } }
    public bool hasPieceScoreBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener); } }

    public void AddPieceScoreBoostUnlockedListener(System.Collections.Generic.List<IPieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostUnlockedListener;
        var component = CreateComponent<PieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostUnlockedListener(System.Collections.Generic.List<IPieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostUnlockedListener;
        var component = CreateComponent<PieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener);
    }

    /// <summary>
    /// Builds or extends the list, then reattaches it through Replace.
    /// </summary>
    public void AddPieceScoreBoostUnlockedListener(IPieceScoreBoostUnlockedListener value) {
        var listeners = hasPieceScoreBoostUnlockedListener
            ? pieceScoreBoostUnlockedListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostUnlockedListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// The listener component must exist before this call, since value is read unguarded.
    /// </summary>
    public void RemovePieceScoreBoostUnlockedListener(IPieceScoreBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostUnlockedListener.value;
        listeners.Remove(value);
        // Example: [a, b] minus b keeps [a] through Replace; minus a next empties it and removes
        // the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostUnlockedListener();
        } else {
            ReplacePieceScoreBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// Holds one int; check hasPurchasedBoosts before reading it.
    /// </summary>
    public PurchasedBoostsComponent purchasedBoosts { get { return (PurchasedBoostsComponent)GetComponent(GameStateComponentsLookup.PurchasedBoosts); } }
    public bool hasPurchasedBoosts { get { return HasComponent(GameStateComponentsLookup.PurchasedBoosts); } }

    /// <summary>
    /// The entity must lack PurchasedBoosts; AddComponent does not overwrite an existing value.
    /// </summary>
    public void AddPurchasedBoosts(int newValue) {
        var index = GameStateComponentsLookup.PurchasedBoosts;
        var component = CreateComponent<PurchasedBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Raises a replace event each call, so listeners are told even if the same count is written
    /// again.
    /// </summary>
    public void ReplacePurchasedBoosts(int newValue) {
        var index = GameStateComponentsLookup.PurchasedBoosts;
        var component = CreateComponent<PurchasedBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePurchasedBoosts() {
        RemoveComponent(GameStateComponentsLookup.PurchasedBoosts);
    }

    /// <summary>
    /// Live listener list for PurchasedBoosts; requires hasPurchasedBoostsListener.
    /// </summary>
    public PurchasedBoostsListenerComponent purchasedBoostsListener { get { return (PurchasedBoostsListenerComponent)GetComponent(GameStateComponentsLookup.PurchasedBoostsListener); } }
    public bool hasPurchasedBoostsListener { get { return HasComponent(GameStateComponentsLookup.PurchasedBoostsListener); } }

    public void AddPurchasedBoostsListener(System.Collections.Generic.List<IPurchasedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PurchasedBoostsListener;
        var component = CreateComponent<PurchasedBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePurchasedBoostsListener(System.Collections.Generic.List<IPurchasedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PurchasedBoostsListener;
        var component = CreateComponent<PurchasedBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePurchasedBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.PurchasedBoostsListener);
    }

    /// <summary>
    /// Extends the existing list in place, so the outgoing and incoming components share one List
    /// object.
    /// </summary>
    public void AddPurchasedBoostsListener(IPurchasedBoostsListener value) {
        var listeners = hasPurchasedBoostsListener
            ? purchasedBoostsListener.value
            : new System.Collections.Generic.List<IPurchasedBoostsListener>();
        listeners.Add(value);
        ReplacePurchasedBoostsListener(listeners);
    }

    /// <summary>
    /// Requires the listener component; there is no has-check before value is read.
    /// </summary>
    public void RemovePurchasedBoostsListener(IPurchasedBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = purchasedBoostsListener.value;
        listeners.Remove(value);
        // An emptied list removes the component only when removeComponentWhenEmpty is left true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePurchasedBoostsListener();
        } else {
            ReplacePurchasedBoostsListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for RemovePieceBoostInfoSeen.
    /// </summary>
    static readonly RemovePieceBoostInfoSeenComponent removePieceBoostInfoSeenComponent = new RemovePieceBoostInfoSeenComponent();

    public bool isRemovePieceBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.RemovePieceBoostInfoSeen); }
        set {
            // No-op for a value equal to the current state, so no event fires.
            if (value != isRemovePieceBoostInfoSeen) {
                var index = GameStateComponentsLookup.RemovePieceBoostInfoSeen;
                if (value) {
                    // A recycled instance is preferred over the static; both are equivalent since
                    // the flag holds no data.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : removePieceBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list; check hasRemovePieceBoostInfoSeenListener first.
    /// </summary>
    public RemovePieceBoostInfoSeenListenerComponent removePieceBoostInfoSeenListener { get { return (RemovePieceBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.RemovePieceBoostInfoSeenListener); } }
    public bool hasRemovePieceBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.RemovePieceBoostInfoSeenListener); } }

    public void AddRemovePieceBoostInfoSeenListener(System.Collections.Generic.List<IRemovePieceBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.RemovePieceBoostInfoSeenListener;
        var component = CreateComponent<RemovePieceBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRemovePieceBoostInfoSeenListener(System.Collections.Generic.List<IRemovePieceBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.RemovePieceBoostInfoSeenListener;
        var component = CreateComponent<RemovePieceBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRemovePieceBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.RemovePieceBoostInfoSeenListener);
    }

    /// <summary>
    /// The first call creates the list; each call finishes with Replace so the subscription is a
    /// component change.
    /// </summary>
    public void AddRemovePieceBoostInfoSeenListener(IRemovePieceBoostInfoSeenListener value) {
        var listeners = hasRemovePieceBoostInfoSeenListener
            ? removePieceBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IRemovePieceBoostInfoSeenListener>();
        listeners.Add(value);
        ReplaceRemovePieceBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// Value is read before anything else, so the listener component must already be attached.
    /// </summary>
    public void RemoveRemovePieceBoostInfoSeenListener(IRemovePieceBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = removePieceBoostInfoSeenListener.value;
        listeners.Remove(value);
        // With the default argument, the last removal drops the component instead of leaving an
        // empty list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRemovePieceBoostInfoSeenListener();
        } else {
            ReplaceRemovePieceBoostInfoSeenListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for RemovePieceBoostNoAdAvailable.
    /// </summary>
    static readonly RemovePieceBoostNoAdAvailableComponent removePieceBoostNoAdAvailableComponent = new RemovePieceBoostNoAdAvailableComponent();

    public bool isRemovePieceBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.RemovePieceBoostNoAdAvailable); }
        set {
            // Repeating a set with the current value does nothing, so neither add nor remove runs.
            if (value != isRemovePieceBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.RemovePieceBoostNoAdAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : removePieceBoostNoAdAvailableComponent;

                    // The add event for this flag fires here, once per false-to-true change.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live list of listeners for this flag; valid only while its has property is true.
    /// </summary>
    public RemovePieceBoostNoAdAvailableListenerComponent removePieceBoostNoAdAvailableListener { get { return (RemovePieceBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.RemovePieceBoostNoAdAvailableListener); } }
    public bool hasRemovePieceBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.RemovePieceBoostNoAdAvailableListener); } }

    public void AddRemovePieceBoostNoAdAvailableListener(System.Collections.Generic.List<IRemovePieceBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.RemovePieceBoostNoAdAvailableListener;
        var component = CreateComponent<RemovePieceBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRemovePieceBoostNoAdAvailableListener(System.Collections.Generic.List<IRemovePieceBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.RemovePieceBoostNoAdAvailableListener;
        var component = CreateComponent<RemovePieceBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRemovePieceBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.RemovePieceBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Appends after any existing listeners, so earlier subscribers stay first in the list.
    /// </summary>
    public void AddRemovePieceBoostNoAdAvailableListener(IRemovePieceBoostNoAdAvailableListener value) {
        var listeners = hasRemovePieceBoostNoAdAvailableListener
            ? removePieceBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IRemovePieceBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplaceRemovePieceBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// Reads the list without a has-check, so call it only while the listener component is
    /// attached.
    /// </summary>
    public void RemoveRemovePieceBoostNoAdAvailableListener(IRemovePieceBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = removePieceBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        // Zero remaining entries with the default argument removes the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRemovePieceBoostNoAdAvailableListener();
        } else {
            ReplaceRemovePieceBoostNoAdAvailableListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for RemovePieceBoostUnlocked.
    /// </summary>
    static readonly RemovePieceBoostUnlockedComponent removePieceBoostUnlockedComponent = new RemovePieceBoostUnlockedComponent();

    public bool isRemovePieceBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.RemovePieceBoostUnlocked); }
        set {
            // Guards AddComponent against a second true and RemoveComponent against a second
            // false.
            if (value != isRemovePieceBoostUnlocked) {
                var index = GameStateComponentsLookup.RemovePieceBoostUnlocked;
                if (value) {
                    // Uses the pool for this index before falling back to the shared static.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : removePieceBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list for RemovePieceBoostUnlocked listeners; check has first.
    /// </summary>
    public RemovePieceBoostUnlockedListenerComponent removePieceBoostUnlockedListener { get { return (RemovePieceBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.RemovePieceBoostUnlockedListener); } }
    public bool hasRemovePieceBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.RemovePieceBoostUnlockedListener); } }

    public void AddRemovePieceBoostUnlockedListener(System.Collections.Generic.List<IRemovePieceBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.RemovePieceBoostUnlockedListener;
        var component = CreateComponent<RemovePieceBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRemovePieceBoostUnlockedListener(System.Collections.Generic.List<IRemovePieceBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.RemovePieceBoostUnlockedListener;
        var component = CreateComponent<RemovePieceBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRemovePieceBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.RemovePieceBoostUnlockedListener);
    }

    /// <summary>
    /// A listener subscribed twice is stored twice, since the list does not check membership.
    /// </summary>
    public void AddRemovePieceBoostUnlockedListener(IRemovePieceBoostUnlockedListener value) {
        var listeners = hasRemovePieceBoostUnlockedListener
            ? removePieceBoostUnlockedListener.value
            : new System.Collections.Generic.List<IRemovePieceBoostUnlockedListener>();
        listeners.Add(value);
        ReplaceRemovePieceBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// Needs an attached listener component, since the getter is read directly.
    /// </summary>
    public void RemoveRemovePieceBoostUnlockedListener(IRemovePieceBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = removePieceBoostUnlockedListener.value;
        listeners.Remove(value);
        // Passing false keeps an empty list attached, so hasRemovePieceBoostUnlockedListener stays
        // true with nobody in it.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRemovePieceBoostUnlockedListener();
        } else {
            ReplaceRemovePieceBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for the RequestSelectPiece flag.
    /// </summary>
    static readonly RequestSelectPieceComponent requestSelectPieceComponent = new RequestSelectPieceComponent();

    public bool isRequestSelectPiece {
        get { return HasComponent(GameStateComponentsLookup.RequestSelectPiece); }
        set {
            // The flag changes only on a real transition, so setting true while it is already set
            // raises no second add.
            if (value != isRequestSelectPiece) {
                var index = GameStateComponentsLookup.RequestSelectPiece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : requestSelectPieceComponent;

                    // The add event for RequestSelectPiece fires here.
                    AddComponent(index, component);
                } else {
                    // Clearing the flag is the removal that listeners stored under
                    // RequestSelectPieceRemovedListener can be tied to, kept apart from the
                    // added-listener list.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listeners for RequestSelectPiece; a different list from requestSelectPieceRemovedListener.
    /// </summary>
    public RequestSelectPieceListenerComponent requestSelectPieceListener { get { return (RequestSelectPieceListenerComponent)GetComponent(GameStateComponentsLookup.RequestSelectPieceListener); } }
    public bool hasRequestSelectPieceListener { get { return HasComponent(GameStateComponentsLookup.RequestSelectPieceListener); } }

    public void AddRequestSelectPieceListener(System.Collections.Generic.List<IRequestSelectPieceListener> newValue) {
        var index = GameStateComponentsLookup.RequestSelectPieceListener;
        var component = CreateComponent<RequestSelectPieceListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRequestSelectPieceListener(System.Collections.Generic.List<IRequestSelectPieceListener> newValue) {
        var index = GameStateComponentsLookup.RequestSelectPieceListener;
        var component = CreateComponent<RequestSelectPieceListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRequestSelectPieceListener() {
        RemoveComponent(GameStateComponentsLookup.RequestSelectPieceListener);
    }

    /// <summary>
    /// Subscribing here does not add the object to the removed-listener list; each list is managed
    /// on its own.
    /// </summary>
    public void AddRequestSelectPieceListener(IRequestSelectPieceListener value) {
        var listeners = hasRequestSelectPieceListener
            ? requestSelectPieceListener.value
            : new System.Collections.Generic.List<IRequestSelectPieceListener>();
        listeners.Add(value);
        ReplaceRequestSelectPieceListener(listeners);
    }

    /// <summary>
    /// Must only run while the RequestSelectPieceListener component exists.
    /// </summary>
    public void RemoveRequestSelectPieceListener(IRequestSelectPieceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = requestSelectPieceListener.value;
        listeners.Remove(value);
        // The last removal clears the component under the default argument.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRequestSelectPieceListener();
        } else {
            ReplaceRequestSelectPieceListener(listeners);
        }
    }

    /// <summary>
    /// Separate list stored at its own index; it never shares entries with
    /// requestSelectPieceListener.
    /// </summary>
    public RequestSelectPieceRemovedListenerComponent requestSelectPieceRemovedListener { get { return (RequestSelectPieceRemovedListenerComponent)GetComponent(GameStateComponentsLookup.RequestSelectPieceRemovedListener); } }
    public bool hasRequestSelectPieceRemovedListener { get { return HasComponent(GameStateComponentsLookup.RequestSelectPieceRemovedListener); } }

    /// <summary>
    /// Attaches a whole removed-listener list; the index must be empty.
    /// </summary>
    public void AddRequestSelectPieceRemovedListener(System.Collections.Generic.List<IRequestSelectPieceRemovedListener> newValue) {
        var index = GameStateComponentsLookup.RequestSelectPieceRemovedListener;
        var component = CreateComponent<RequestSelectPieceRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRequestSelectPieceRemovedListener(System.Collections.Generic.List<IRequestSelectPieceRemovedListener> newValue) {
        var index = GameStateComponentsLookup.RequestSelectPieceRemovedListener;
        var component = CreateComponent<RequestSelectPieceRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRequestSelectPieceRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.RequestSelectPieceRemovedListener);
    }

    /// <summary>
    /// Creates the list on first use, otherwise appends, then reattaches it through Replace.
    /// </summary>
    public void AddRequestSelectPieceRemovedListener(IRequestSelectPieceRemovedListener value) {
        var listeners = hasRequestSelectPieceRemovedListener
            ? requestSelectPieceRemovedListener.value
            : new System.Collections.Generic.List<IRequestSelectPieceRemovedListener>();
        listeners.Add(value);
        ReplaceRequestSelectPieceRemovedListener(listeners);
    }

    /// <summary>
    /// Reads value before checking anything, so the component must be present.
    /// </summary>
    public void RemoveRequestSelectPieceRemovedListener(IRequestSelectPieceRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = requestSelectPieceRemovedListener.value;
        listeners.Remove(value);
        // Dropping to zero entries removes the component unless the caller passes false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRequestSelectPieceRemovedListener();
        } else {
            ReplaceRequestSelectPieceRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for ResumeGameCountdown.
    /// </summary>
    static readonly ResumeGameCountdownComponent resumeGameCountdownComponent = new ResumeGameCountdownComponent();

    public bool isResumeGameCountdown {
        get { return HasComponent(GameStateComponentsLookup.ResumeGameCountdown); }
        set {
            // Avoids AddComponent on a filled index and RemoveComponent on an empty one.
            if (value != isResumeGameCountdown) {
                var index = GameStateComponentsLookup.ResumeGameCountdown;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resumeGameCountdownComponent;

                    // The add event for this flag fires here and nowhere else in the setter.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live listener list; check hasResumeGameCountdownListener first.
    /// </summary>
    public ResumeGameCountdownListenerComponent resumeGameCountdownListener { get { return (ResumeGameCountdownListenerComponent)GetComponent(GameStateComponentsLookup.ResumeGameCountdownListener); } }
    public bool hasResumeGameCountdownListener { get { return HasComponent(GameStateComponentsLookup.ResumeGameCountdownListener); } }

    public void AddResumeGameCountdownListener(System.Collections.Generic.List<IResumeGameCountdownListener> newValue) {
        var index = GameStateComponentsLookup.ResumeGameCountdownListener;
        var component = CreateComponent<ResumeGameCountdownListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceResumeGameCountdownListener(System.Collections.Generic.List<IResumeGameCountdownListener> newValue) {
        var index = GameStateComponentsLookup.ResumeGameCountdownListener;
        var component = CreateComponent<ResumeGameCountdownListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveResumeGameCountdownListener() {
        RemoveComponent(GameStateComponentsLookup.ResumeGameCountdownListener);
    }

    /// <summary>
    /// Each subscription reattaches the list with Replace, raising one replace event per call.
    /// </summary>
    public void AddResumeGameCountdownListener(IResumeGameCountdownListener value) {
        var listeners = hasResumeGameCountdownListener
            ? resumeGameCountdownListener.value
            : new System.Collections.Generic.List<IResumeGameCountdownListener>();
        listeners.Add(value);
        ReplaceResumeGameCountdownListener(listeners);
    }

    /// <summary>
    /// The listener component must already be present, since value is read unguarded.
    /// </summary>
    public void RemoveResumeGameCountdownListener(IResumeGameCountdownListener value, bool removeComponentWhenEmpty = true) {
        var listeners = resumeGameCountdownListener.value;
        listeners.Remove(value);
        // Example: removing the only listener from [a] leaves zero entries and, by default,
        // removes the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveResumeGameCountdownListener();
        } else {
            ReplaceResumeGameCountdownListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for RoundStarted.
    /// </summary>
    static readonly RoundStartedComponent roundStartedComponent = new RoundStartedComponent();

    public bool isRoundStarted {
        get { return HasComponent(GameStateComponentsLookup.RoundStarted); }
        set {
            // Assigning the current value is a no-op, so no add or remove event fires.
            if (value != isRoundStarted) {
                var index = GameStateComponentsLookup.RoundStarted;
                if (value) {
                    // A pooled instance is reused when available; otherwise the static fallback is
                    // attached.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : roundStartedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list for RoundStarted listeners; requires the has property.
    /// </summary>
    public RoundStartedListenerComponent roundStartedListener { get { return (RoundStartedListenerComponent)GetComponent(GameStateComponentsLookup.RoundStartedListener); } }
    public bool hasRoundStartedListener { get { return HasComponent(GameStateComponentsLookup.RoundStartedListener); } }

    public void AddRoundStartedListener(System.Collections.Generic.List<IRoundStartedListener> newValue) {
        var index = GameStateComponentsLookup.RoundStartedListener;
        var component = CreateComponent<RoundStartedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRoundStartedListener(System.Collections.Generic.List<IRoundStartedListener> newValue) {
        var index = GameStateComponentsLookup.RoundStartedListener;
        var component = CreateComponent<RoundStartedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRoundStartedListener() {
        RemoveComponent(GameStateComponentsLookup.RoundStartedListener);
    }

    /// <summary>
    /// Appends in place, so earlier subscribers keep their earlier positions in the list.
    /// </summary>
    public void AddRoundStartedListener(IRoundStartedListener value) {
        var listeners = hasRoundStartedListener
            ? roundStartedListener.value
            : new System.Collections.Generic.List<IRoundStartedListener>();
        listeners.Add(value);
        ReplaceRoundStartedListener(listeners);
    }

    /// <summary>
    /// Reads the list directly, so a RoundStartedListener component must exist.
    /// </summary>
    public void RemoveRoundStartedListener(IRoundStartedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = roundStartedListener.value;
        listeners.Remove(value);
        // The default argument removes the component once its list is empty.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRoundStartedListener();
        } else {
            ReplaceRoundStartedListener(listeners);
        }
    }

    /// <summary>
    /// Four int fields on one component: top, bottom, left and right.
    /// </summary>
    public SafeAreaComponent safeArea { get { return (SafeAreaComponent)GetComponent(GameStateComponentsLookup.SafeArea); } }
    public bool hasSafeArea { get { return HasComponent(GameStateComponentsLookup.SafeArea); } }

    /// <summary>
    /// All four sides are written on the recycled or new instance before it is attached, so no side
    /// keeps a value from an earlier use.
    /// </summary>
    public void AddSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        var index = GameStateComponentsLookup.SafeArea;
        var component = CreateComponent<SafeAreaComponent>(index);
        component.top = newTop;
        component.bottom = newBottom;
        component.left = newLeft;
        component.right = newRight;
        AddComponent(index, component);
    }

    /// <summary>
    /// Every side must be supplied on each call. To move only top, pass the current bottom, left
    /// and right from safeArea: with (10, 20, 0, 0) attached, ReplaceSafeArea(12, safeArea.bottom,
    /// safeArea.left, safeArea.right) gives (12, 20, 0, 0).
    /// </summary>
    public void ReplaceSafeArea(int newTop, int newBottom, int newLeft, int newRight) {
        var index = GameStateComponentsLookup.SafeArea;
        var component = CreateComponent<SafeAreaComponent>(index);
        component.top = newTop;
        component.bottom = newBottom;
        component.left = newLeft;
        component.right = newRight;
        ReplaceComponent(index, component);
    }

    public void RemoveSafeArea() {
        RemoveComponent(GameStateComponentsLookup.SafeArea);
    }

    /// <summary>
    /// Live listener list for SafeArea; check hasSafeAreaListener first.
    /// </summary>
    public SafeAreaListenerComponent safeAreaListener { get { return (SafeAreaListenerComponent)GetComponent(GameStateComponentsLookup.SafeAreaListener); } }
    public bool hasSafeAreaListener { get { return HasComponent(GameStateComponentsLookup.SafeAreaListener); } }

    public void AddSafeAreaListener(System.Collections.Generic.List<ISafeAreaListener> newValue) {
        var index = GameStateComponentsLookup.SafeAreaListener;
        var component = CreateComponent<SafeAreaListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSafeAreaListener(System.Collections.Generic.List<ISafeAreaListener> newValue) {
        var index = GameStateComponentsLookup.SafeAreaListener;
        var component = CreateComponent<SafeAreaListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSafeAreaListener() {
        RemoveComponent(GameStateComponentsLookup.SafeAreaListener);
    }

    /// <summary>
    /// Creates or extends the list, then reattaches it so the subscription shows up as a replace.
    /// </summary>
    public void AddSafeAreaListener(ISafeAreaListener value) {
        var listeners = hasSafeAreaListener
            ? safeAreaListener.value
            : new System.Collections.Generic.List<ISafeAreaListener>();
        listeners.Add(value);
        ReplaceSafeAreaListener(listeners);
    }

    /// <summary>
    /// Expects the listener component to be attached; value is read without a check.
    /// </summary>
    public void RemoveSafeAreaListener(ISafeAreaListener value, bool removeComponentWhenEmpty = true) {
        var listeners = safeAreaListener.value;
        listeners.Remove(value);
        // An emptied list removes the component unless the caller passes false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSafeAreaListener();
        } else {
            ReplaceSafeAreaListener(listeners);
        }
    }

    /// <summary>
    /// Holds a BigInteger; valid only while hasScore is true.
    /// </summary>
    public ScoreComponent score { get { return (ScoreComponent)GetComponent(GameStateComponentsLookup.Score); } }
    public bool hasScore { get { return HasComponent(GameStateComponentsLookup.Score); } }

    /// <summary>
    /// BigInteger grows as needed, so adding to the score never overflows as an int or long would.
    /// </summary>
    public void AddScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Score;
        var component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the new total, not an increment: a score of 100 plus 25 is written as
    /// ReplaceScore(score.value + 25), giving 125.
    /// </summary>
    public void ReplaceScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Score;
        var component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScore() {
        RemoveComponent(GameStateComponentsLookup.Score);
    }

    /// <summary>
    /// Live listener list for Score; requires hasScoreListener.
    /// </summary>
    public ScoreListenerComponent scoreListener { get { return (ScoreListenerComponent)GetComponent(GameStateComponentsLookup.ScoreListener); } }
    public bool hasScoreListener { get { return HasComponent(GameStateComponentsLookup.ScoreListener); } }

    public void AddScoreListener(System.Collections.Generic.List<IScoreListener> newValue) {
        var index = GameStateComponentsLookup.ScoreListener;
        var component = CreateComponent<ScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreListener(System.Collections.Generic.List<IScoreListener> newValue) {
        var index = GameStateComponentsLookup.ScoreListener;
        var component = CreateComponent<ScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreListener);
    }

    /// <summary>
    /// Keeps duplicates, so the same listener added twice is stored twice.
    /// </summary>
    public void AddScoreListener(IScoreListener value) {
        var listeners = hasScoreListener
            ? scoreListener.value
            : new System.Collections.Generic.List<IScoreListener>();
        listeners.Add(value);
        ReplaceScoreListener(listeners);
    }

    /// <summary>
    /// Removes one occurrence; the component must exist before the call.
    /// </summary>
    public void RemoveScoreListener(IScoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreListener.value;
        listeners.Remove(value);
        // Zero left under the default argument removes the component instead of keeping an empty
        // list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreListener();
        } else {
            ReplaceScoreListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for ScoreMultiplierBoostInfoSeen.
    /// </summary>
    static readonly ScoreMultiplierBoostInfoSeenComponent scoreMultiplierBoostInfoSeenComponent = new ScoreMultiplierBoostInfoSeenComponent();

    public bool isScoreMultiplierBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen); }
        set {
            // Equal values skip the write entirely, so no component event fires.
            if (value != isScoreMultiplierBoostInfoSeen) {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen;
                if (value) {
                    // A pooled instance is taken if one is waiting; otherwise the shared static is
                    // used.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live list of listeners for this flag; check the has property before reading.
    /// </summary>
    public ScoreMultiplierBoostInfoSeenListenerComponent scoreMultiplierBoostInfoSeenListener { get { return (ScoreMultiplierBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener); } }
    public bool hasScoreMultiplierBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener); } }

    public void AddScoreMultiplierBoostInfoSeenListener(System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener;
        var component = CreateComponent<ScoreMultiplierBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostInfoSeenListener(System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener;
        var component = CreateComponent<ScoreMultiplierBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener);
    }

    /// <summary>
    /// Builds the list on first use and always finishes with Replace.
    /// </summary>
    public void AddScoreMultiplierBoostInfoSeenListener(IScoreMultiplierBoostInfoSeenListener value) {
        var listeners = hasScoreMultiplierBoostInfoSeenListener
            ? scoreMultiplierBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// The listener component must already exist, since value is fetched without a guard.
    /// </summary>
    public void RemoveScoreMultiplierBoostInfoSeenListener(IScoreMultiplierBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostInfoSeenListener.value;
        listeners.Remove(value);
        // With the default argument, removing the last listener clears the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostInfoSeenListener();
        } else {
            ReplaceScoreMultiplierBoostInfoSeenListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for ScoreMultiplierBoostNoAdAvailable.
    /// </summary>
    static readonly ScoreMultiplierBoostNoAdAvailableComponent scoreMultiplierBoostNoAdAvailableComponent = new ScoreMultiplierBoostNoAdAvailableComponent();

    public bool isScoreMultiplierBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable); }
        set {
            // Only a real change of state adds or removes the component.
            if (value != isScoreMultiplierBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostNoAdAvailableComponent;

                    // The flag's add event fires at this call.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list; valid only while hasScoreMultiplierBoostNoAdAvailableListener is
    /// true.
    /// </summary>
    public ScoreMultiplierBoostNoAdAvailableListenerComponent scoreMultiplierBoostNoAdAvailableListener { get { return (ScoreMultiplierBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener); } }
    public bool hasScoreMultiplierBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener); } }

    public void AddScoreMultiplierBoostNoAdAvailableListener(System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener;
        var component = CreateComponent<ScoreMultiplierBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostNoAdAvailableListener(System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener;
        var component = CreateComponent<ScoreMultiplierBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Appends in place and reattaches, so the old and new components wrap the same List.
    /// </summary>
    public void AddScoreMultiplierBoostNoAdAvailableListener(IScoreMultiplierBoostNoAdAvailableListener value) {
        var listeners = hasScoreMultiplierBoostNoAdAvailableListener
            ? scoreMultiplierBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// Needs the listener component to be present; the getter has no has-check.
    /// </summary>
    public void RemoveScoreMultiplierBoostNoAdAvailableListener(IScoreMultiplierBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        // Emptying the list with the default argument removes the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostNoAdAvailableListener();
        } else {
            ReplaceScoreMultiplierBoostNoAdAvailableListener(listeners);
        }
    }

    /// <summary>
    /// Holds one int; check hasScoreMultiplierBoosts before reading it.
    /// </summary>
    public ScoreMultiplierBoostsComponent scoreMultiplierBoosts { get { return (ScoreMultiplierBoostsComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoosts); } }
    public bool hasScoreMultiplierBoosts { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoosts); } }

    /// <summary>
    /// Fails if ScoreMultiplierBoosts is already attached; use Replace to update it.
    /// </summary>
    public void AddScoreMultiplierBoosts(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoosts;
        var component = CreateComponent<ScoreMultiplierBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the full new count; decrementing from 3 means passing scoreMultiplierBoosts.value - 1,
    /// which gives 2.
    /// </summary>
    public void ReplaceScoreMultiplierBoosts(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoosts;
        var component = CreateComponent<ScoreMultiplierBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoosts() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoosts);
    }

    /// <summary>
    /// Live listener list for ScoreMultiplierBoosts; requires its has property.
    /// </summary>
    public ScoreMultiplierBoostsListenerComponent scoreMultiplierBoostsListener { get { return (ScoreMultiplierBoostsListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener); } }
    public bool hasScoreMultiplierBoostsListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener); } }

    public void AddScoreMultiplierBoostsListener(System.Collections.Generic.List<IScoreMultiplierBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostsListener;
        var component = CreateComponent<ScoreMultiplierBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostsListener(System.Collections.Generic.List<IScoreMultiplierBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostsListener;
        var component = CreateComponent<ScoreMultiplierBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener);
    }

    /// <summary>
    /// A repeated subscription adds a second entry rather than being ignored.
    /// </summary>
    public void AddScoreMultiplierBoostsListener(IScoreMultiplierBoostsListener value) {
        var listeners = hasScoreMultiplierBoostsListener
            ? scoreMultiplierBoostsListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostsListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostsListener(listeners);
    }

    /// <summary>
    /// Reads the list unguarded, so the listener component must be attached.
    /// </summary>
    public void RemoveScoreMultiplierBoostsListener(IScoreMultiplierBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostsListener.value;
        listeners.Remove(value);
        // Default cleanup removes the component once nobody is left in the list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostsListener();
        } else {
            ReplaceScoreMultiplierBoostsListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for ScoreMultiplierBoostUnlocked.
    /// </summary>
    static readonly ScoreMultiplierBoostUnlockedComponent scoreMultiplierBoostUnlockedComponent = new ScoreMultiplierBoostUnlockedComponent();

    public bool isScoreMultiplierBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlocked); }
        set {
            // Keeps repeat assignments from calling AddComponent or RemoveComponent twice.
            if (value != isScoreMultiplierBoostUnlocked) {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlocked;
                if (value) {
                    // Recycled instances come first; the static is used only when the pool is
                    // empty.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live list of listeners for this flag; check has first.
    /// </summary>
    public ScoreMultiplierBoostUnlockedListenerComponent scoreMultiplierBoostUnlockedListener { get { return (ScoreMultiplierBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener); } }
    public bool hasScoreMultiplierBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener); } }

    public void AddScoreMultiplierBoostUnlockedListener(System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener;
        var component = CreateComponent<ScoreMultiplierBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostUnlockedListener(System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener;
        var component = CreateComponent<ScoreMultiplierBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener);
    }

    /// <summary>
    /// First subscription creates the list; later ones extend it before Replace.
    /// </summary>
    public void AddScoreMultiplierBoostUnlockedListener(IScoreMultiplierBoostUnlockedListener value) {
        var listeners = hasScoreMultiplierBoostUnlockedListener
            ? scoreMultiplierBoostUnlockedListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// Precondition: the listener component exists, because its value is read immediately.
    /// </summary>
    public void RemoveScoreMultiplierBoostUnlockedListener(IScoreMultiplierBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostUnlockedListener.value;
        listeners.Remove(value);
        // Passing false keeps an empty listener list attached instead of removing the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostUnlockedListener();
        } else {
            ReplaceScoreMultiplierBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for the ShowingAd flag. This flag has no listener component among these
    /// accessors.
    /// </summary>
    static readonly ShowingAdComponent showingAdComponent = new ShowingAdComponent();

    public bool isShowingAd {
        get { return HasComponent(GameStateComponentsLookup.ShowingAd); }
        set {
            // Setting the current value again changes nothing and fires no event.
            if (value != isShowingAd) {
                var index = GameStateComponentsLookup.ShowingAd;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showingAdComponent;

                    // The add event for ShowingAd fires here, once per false-to-true change.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds one int; valid only while hasTick is true.
    /// </summary>
    public TickComponent tick { get { return (TickComponent)GetComponent(GameStateComponentsLookup.Tick); } }
    public bool hasTick { get { return HasComponent(GameStateComponentsLookup.Tick); } }

    /// <summary>
    /// Writes value before attaching, so a recycled TickComponent never exposes an old count.
    /// </summary>
    public void AddTick(int newValue) {
        var index = GameStateComponentsLookup.Tick;
        var component = CreateComponent<TickComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the new value directly: advancing from 7 means ReplaceTick(tick.value + 1), giving 8.
    /// </summary>
    public void ReplaceTick(int newValue) {
        var index = GameStateComponentsLookup.Tick;
        var component = CreateComponent<TickComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTick() {
        RemoveComponent(GameStateComponentsLookup.Tick);
    }

    /// <summary>
    /// Holds one int; check hasTotalXpEvents before reading it.
    /// </summary>
    public TotalXpEventsComponent totalXpEvents { get { return (TotalXpEventsComponent)GetComponent(GameStateComponentsLookup.TotalXpEvents); } }
    public bool hasTotalXpEvents { get { return HasComponent(GameStateComponentsLookup.TotalXpEvents); } }

    /// <summary>
    /// AddComponent fails on an entity that already has TotalXpEvents.
    /// </summary>
    public void AddTotalXpEvents(int newValue) {
        var index = GameStateComponentsLookup.TotalXpEvents;
        var component = CreateComponent<TotalXpEventsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call swaps in a new component and notifies TotalXpEventsListener subscribers'
    /// observers, even for an unchanged value.
    /// </summary>
    public void ReplaceTotalXpEvents(int newValue) {
        var index = GameStateComponentsLookup.TotalXpEvents;
        var component = CreateComponent<TotalXpEventsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTotalXpEvents() {
        RemoveComponent(GameStateComponentsLookup.TotalXpEvents);
    }

    /// <summary>
    /// Live listener list for TotalXpEvents; requires the has property.
    /// </summary>
    public TotalXpEventsListenerComponent totalXpEventsListener { get { return (TotalXpEventsListenerComponent)GetComponent(GameStateComponentsLookup.TotalXpEventsListener); } }
    public bool hasTotalXpEventsListener { get { return HasComponent(GameStateComponentsLookup.TotalXpEventsListener); } }

    public void AddTotalXpEventsListener(System.Collections.Generic.List<ITotalXpEventsListener> newValue) {
        var index = GameStateComponentsLookup.TotalXpEventsListener;
        var component = CreateComponent<TotalXpEventsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTotalXpEventsListener(System.Collections.Generic.List<ITotalXpEventsListener> newValue) {
        var index = GameStateComponentsLookup.TotalXpEventsListener;
        var component = CreateComponent<TotalXpEventsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTotalXpEventsListener() {
        RemoveComponent(GameStateComponentsLookup.TotalXpEventsListener);
    }

    /// <summary>
    /// Extends the current list or starts one, then reattaches it through Replace.
    /// </summary>
    public void AddTotalXpEventsListener(ITotalXpEventsListener value) {
        var listeners = hasTotalXpEventsListener
            ? totalXpEventsListener.value
            : new System.Collections.Generic.List<ITotalXpEventsListener>();
        listeners.Add(value);
        ReplaceTotalXpEventsListener(listeners);
    }

    /// <summary>
    /// Reads value without a check, so the listener component must exist.
    /// </summary>
    public void RemoveTotalXpEventsListener(ITotalXpEventsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = totalXpEventsListener.value;
        listeners.Remove(value);
        // Zero remaining listeners removes the component under the default argument.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTotalXpEventsListener();
        } else {
            ReplaceTotalXpEventsListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for TutorialComplete.
    /// </summary>
    static readonly TutorialCompleteComponent tutorialCompleteComponent = new TutorialCompleteComponent();

    public bool isTutorialComplete {
        get { return HasComponent(GameStateComponentsLookup.TutorialComplete); }
        set {
            // Guards against re-adding or re-removing on a repeated assignment.
            if (value != isTutorialComplete) {
                var index = GameStateComponentsLookup.TutorialComplete;
                if (value) {
                    // The pool for this index is tried before the static fallback.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tutorialCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live listener list for TutorialComplete; check has first.
    /// </summary>
    public TutorialCompleteListenerComponent tutorialCompleteListener { get { return (TutorialCompleteListenerComponent)GetComponent(GameStateComponentsLookup.TutorialCompleteListener); } }
    public bool hasTutorialCompleteListener { get { return HasComponent(GameStateComponentsLookup.TutorialCompleteListener); } }

    public void AddTutorialCompleteListener(System.Collections.Generic.List<ITutorialCompleteListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteListener;
        var component = CreateComponent<TutorialCompleteListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTutorialCompleteListener(System.Collections.Generic.List<ITutorialCompleteListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteListener;
        var component = CreateComponent<TutorialCompleteListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialCompleteListener() {
        RemoveComponent(GameStateComponentsLookup.TutorialCompleteListener);
    }

    /// <summary>
    /// Duplicates are kept; the same listener added twice would appear twice in the list.
    /// </summary>
    public void AddTutorialCompleteListener(ITutorialCompleteListener value) {
        var listeners = hasTutorialCompleteListener
            ? tutorialCompleteListener.value
            : new System.Collections.Generic.List<ITutorialCompleteListener>();
        listeners.Add(value);
        ReplaceTutorialCompleteListener(listeners);
    }

    /// <summary>
    /// The listener component must already be present for this call.
    /// </summary>
    public void RemoveTutorialCompleteListener(ITutorialCompleteListener value, bool removeComponentWhenEmpty = true) {
        var listeners = tutorialCompleteListener.value;
        listeners.Remove(value);
        // The last removal drops the component when removeComponentWhenEmpty is true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTutorialCompleteListener();
        } else {
            ReplaceTutorialCompleteListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for TutorialCompleteTracked, a separate flag from TutorialComplete with its
    /// own index.
    /// </summary>
    static readonly TutorialCompleteTrackedComponent tutorialCompleteTrackedComponent = new TutorialCompleteTrackedComponent();

    public bool isTutorialCompleteTracked {
        get { return HasComponent(GameStateComponentsLookup.TutorialCompleteTracked); }
        set {
            // No-op on an unchanged value, so no component event fires.
            if (value != isTutorialCompleteTracked) {
                var index = GameStateComponentsLookup.TutorialCompleteTracked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tutorialCompleteTrackedComponent;

                    // The add event for TutorialCompleteTracked fires here.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live listener list for this flag; valid only while its has property is true.
    /// </summary>
    public TutorialCompleteTrackedListenerComponent tutorialCompleteTrackedListener { get { return (TutorialCompleteTrackedListenerComponent)GetComponent(GameStateComponentsLookup.TutorialCompleteTrackedListener); } }
    public bool hasTutorialCompleteTrackedListener { get { return HasComponent(GameStateComponentsLookup.TutorialCompleteTrackedListener); } }

    public void AddTutorialCompleteTrackedListener(System.Collections.Generic.List<ITutorialCompleteTrackedListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteTrackedListener;
        var component = CreateComponent<TutorialCompleteTrackedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTutorialCompleteTrackedListener(System.Collections.Generic.List<ITutorialCompleteTrackedListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteTrackedListener;
        var component = CreateComponent<TutorialCompleteTrackedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialCompleteTrackedListener() {
        RemoveComponent(GameStateComponentsLookup.TutorialCompleteTrackedListener);
    }

    /// <summary>
    /// Creates the list if absent, appends, then reattaches it as a replace.
    /// </summary>
    public void AddTutorialCompleteTrackedListener(ITutorialCompleteTrackedListener value) {
        var listeners = hasTutorialCompleteTrackedListener
            ? tutorialCompleteTrackedListener.value
            : new System.Collections.Generic.List<ITutorialCompleteTrackedListener>();
        listeners.Add(value);
        ReplaceTutorialCompleteTrackedListener(listeners);
    }

    /// <summary>
    /// Expects the listener component; value is read before any check.
    /// </summary>
    public void RemoveTutorialCompleteTrackedListener(ITutorialCompleteTrackedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = tutorialCompleteTrackedListener.value;
        listeners.Remove(value);
        // Under the default argument, an empty list removes the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTutorialCompleteTrackedListener();
        } else {
            ReplaceTutorialCompleteTrackedListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for WaitingForUserInput.
    /// </summary>
    static readonly WaitingForUserInputComponent waitingForUserInputComponent = new WaitingForUserInputComponent();

    public bool isWaitingForUserInput {
        get { return HasComponent(GameStateComponentsLookup.WaitingForUserInput); }
        set {
            // Repeated sets with the same value are skipped, so add and remove events fire only on
            // real transitions.
            if (value != isWaitingForUserInput) {
                var index = GameStateComponentsLookup.WaitingForUserInput;
                if (value) {
                    // Takes a recycled instance when the pool has one; otherwise uses the static.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : waitingForUserInputComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live listener list for WaitingForUserInput; requires the has property.
    /// </summary>
    public WaitingForUserInputListenerComponent waitingForUserInputListener { get { return (WaitingForUserInputListenerComponent)GetComponent(GameStateComponentsLookup.WaitingForUserInputListener); } }
    public bool hasWaitingForUserInputListener { get { return HasComponent(GameStateComponentsLookup.WaitingForUserInputListener); } }

    public void AddWaitingForUserInputListener(System.Collections.Generic.List<IWaitingForUserInputListener> newValue) {
        var index = GameStateComponentsLookup.WaitingForUserInputListener;
        var component = CreateComponent<WaitingForUserInputListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWaitingForUserInputListener(System.Collections.Generic.List<IWaitingForUserInputListener> newValue) {
        var index = GameStateComponentsLookup.WaitingForUserInputListener;
        var component = CreateComponent<WaitingForUserInputListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWaitingForUserInputListener() {
        RemoveComponent(GameStateComponentsLookup.WaitingForUserInputListener);
    }

    /// <summary>
    /// Appends in place, so subscribers stay in the order they were added.
    /// </summary>
    public void AddWaitingForUserInputListener(IWaitingForUserInputListener value) {
        var listeners = hasWaitingForUserInputListener
            ? waitingForUserInputListener.value
            : new System.Collections.Generic.List<IWaitingForUserInputListener>();
        listeners.Add(value);
        ReplaceWaitingForUserInputListener(listeners);
    }

    /// <summary>
    /// Needs an attached listener component, since its value is read directly.
    /// </summary>
    public void RemoveWaitingForUserInputListener(IWaitingForUserInputListener value, bool removeComponentWhenEmpty = true) {
        var listeners = waitingForUserInputListener.value;
        listeners.Remove(value);
        // Dropping to zero entries removes the component unless false is passed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWaitingForUserInputListener();
        } else {
            ReplaceWaitingForUserInputListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for WildcardBoostInfoSeen.
    /// </summary>
    static readonly WildcardBoostInfoSeenComponent wildcardBoostInfoSeenComponent = new WildcardBoostInfoSeenComponent();

    public bool isWildcardBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.WildcardBoostInfoSeen); }
        set {
            // Only a true change of state reaches AddComponent or RemoveComponent.
            if (value != isWildcardBoostInfoSeen) {
                var index = GameStateComponentsLookup.WildcardBoostInfoSeen;
                if (value) {
                    // Uses the pool for this index first, then the shared static.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : wildcardBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live list of listeners for this flag; check has before reading.
    /// </summary>
    public WildcardBoostInfoSeenListenerComponent wildcardBoostInfoSeenListener { get { return (WildcardBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.WildcardBoostInfoSeenListener); } }
    public bool hasWildcardBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.WildcardBoostInfoSeenListener); } }

    public void AddWildcardBoostInfoSeenListener(System.Collections.Generic.List<IWildcardBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostInfoSeenListener;
        var component = CreateComponent<WildcardBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWildcardBoostInfoSeenListener(System.Collections.Generic.List<IWildcardBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostInfoSeenListener;
        var component = CreateComponent<WildcardBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWildcardBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.WildcardBoostInfoSeenListener);
    }

    /// <summary>
    /// First use creates the list, and every call ends with Replace so the change is observable.
    /// </summary>
    public void AddWildcardBoostInfoSeenListener(IWildcardBoostInfoSeenListener value) {
        var listeners = hasWildcardBoostInfoSeenListener
            ? wildcardBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IWildcardBoostInfoSeenListener>();
        listeners.Add(value);
        ReplaceWildcardBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// The component must already be present; the getter is read unguarded.
    /// </summary>
    public void RemoveWildcardBoostInfoSeenListener(IWildcardBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = wildcardBoostInfoSeenListener.value;
        listeners.Remove(value);
        // An emptied list removes the component by default.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWildcardBoostInfoSeenListener();
        } else {
            ReplaceWildcardBoostInfoSeenListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for WildcardBoostNoAdAvailable.
    /// </summary>
    static readonly WildcardBoostNoAdAvailableComponent wildcardBoostNoAdAvailableComponent = new WildcardBoostNoAdAvailableComponent();

    public bool isWildcardBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.WildcardBoostNoAdAvailable); }
        set {
            // Writing the current value again does nothing.
            if (value != isWildcardBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.WildcardBoostNoAdAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : wildcardBoostNoAdAvailableComponent;

                    // The add event for this flag fires at this call.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list; valid only while its has property is true.
    /// </summary>
    public WildcardBoostNoAdAvailableListenerComponent wildcardBoostNoAdAvailableListener { get { return (WildcardBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.WildcardBoostNoAdAvailableListener); } }
    public bool hasWildcardBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.WildcardBoostNoAdAvailableListener); } }

    public void AddWildcardBoostNoAdAvailableListener(System.Collections.Generic.List<IWildcardBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostNoAdAvailableListener;
        var component = CreateComponent<WildcardBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWildcardBoostNoAdAvailableListener(System.Collections.Generic.List<IWildcardBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostNoAdAvailableListener;
        var component = CreateComponent<WildcardBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWildcardBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.WildcardBoostNoAdAvailableListener);
    }

    /// <summary>
    /// A listener added twice is kept twice, since List.Add allows duplicates.
    /// </summary>
    public void AddWildcardBoostNoAdAvailableListener(IWildcardBoostNoAdAvailableListener value) {
        var listeners = hasWildcardBoostNoAdAvailableListener
            ? wildcardBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IWildcardBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplaceWildcardBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// Requires the listener component, because value is fetched before any check.
    /// </summary>
    public void RemoveWildcardBoostNoAdAvailableListener(IWildcardBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = wildcardBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        // Zero listeners and the default argument mean the component is removed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWildcardBoostNoAdAvailableListener();
        } else {
            ReplaceWildcardBoostNoAdAvailableListener(listeners);
        }
    }

    /// <summary>
    /// Holds one int; check hasWildcardBoosts before reading it.
    /// </summary>
    public WildcardBoostsComponent wildcardBoosts { get { return (WildcardBoostsComponent)GetComponent(GameStateComponentsLookup.WildcardBoosts); } }
    public bool hasWildcardBoosts { get { return HasComponent(GameStateComponentsLookup.WildcardBoosts); } }

    /// <summary>
    /// The entity must not already carry WildcardBoosts; use Replace to change it.
    /// </summary>
    public void AddWildcardBoosts(int newValue) {
        var index = GameStateComponentsLookup.WildcardBoosts;
        var component = CreateComponent<WildcardBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the new total: using one boost from 4 is ReplaceWildcardBoosts(wildcardBoosts.value -
    /// 1), giving 3.
    /// </summary>
    public void ReplaceWildcardBoosts(int newValue) {
        var index = GameStateComponentsLookup.WildcardBoosts;
        var component = CreateComponent<WildcardBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWildcardBoosts() {
        RemoveComponent(GameStateComponentsLookup.WildcardBoosts);
    }

    /// <summary>
    /// Live listener list for WildcardBoosts; requires hasWildcardBoostsListener.
    /// </summary>
    public WildcardBoostsListenerComponent wildcardBoostsListener { get { return (WildcardBoostsListenerComponent)GetComponent(GameStateComponentsLookup.WildcardBoostsListener); } }
    public bool hasWildcardBoostsListener { get { return HasComponent(GameStateComponentsLookup.WildcardBoostsListener); } }

    public void AddWildcardBoostsListener(System.Collections.Generic.List<IWildcardBoostsListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostsListener;
        var component = CreateComponent<WildcardBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWildcardBoostsListener(System.Collections.Generic.List<IWildcardBoostsListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostsListener;
        var component = CreateComponent<WildcardBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWildcardBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.WildcardBoostsListener);
    }

    /// <summary>
    /// Extends or creates the list, then reattaches it, raising one replace per subscription.
    /// </summary>
    public void AddWildcardBoostsListener(IWildcardBoostsListener value) {
        var listeners = hasWildcardBoostsListener
            ? wildcardBoostsListener.value
            : new System.Collections.Generic.List<IWildcardBoostsListener>();
        listeners.Add(value);
        ReplaceWildcardBoostsListener(listeners);
    }

    /// <summary>
    /// The listener component must exist, since its list is read without a has-check.
    /// </summary>
    public void RemoveWildcardBoostsListener(IWildcardBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = wildcardBoostsListener.value;
        listeners.Remove(value);
        // The last removal clears the component when the default argument is used.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWildcardBoostsListener();
        } else {
            ReplaceWildcardBoostsListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for WildcardBoostUnlocked.
    /// </summary>
    static readonly WildcardBoostUnlockedComponent wildcardBoostUnlockedComponent = new WildcardBoostUnlockedComponent();

    public bool isWildcardBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.WildcardBoostUnlocked); }
        set {
            // Repeat assignments are skipped, so the flag's events fire only on transitions.
            if (value != isWildcardBoostUnlocked) {
                var index = GameStateComponentsLookup.WildcardBoostUnlocked;
                if (value) {
                    // A recycled instance is taken from the pool when available, otherwise the
                    // static.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : wildcardBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Live listener list for this flag; check has first.
    /// </summary>
    public WildcardBoostUnlockedListenerComponent wildcardBoostUnlockedListener { get { return (WildcardBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.WildcardBoostUnlockedListener); } }
    public bool hasWildcardBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.WildcardBoostUnlockedListener); } }

    public void AddWildcardBoostUnlockedListener(System.Collections.Generic.List<IWildcardBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostUnlockedListener;
        var component = CreateComponent<WildcardBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWildcardBoostUnlockedListener(System.Collections.Generic.List<IWildcardBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.WildcardBoostUnlockedListener;
        var component = CreateComponent<WildcardBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWildcardBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.WildcardBoostUnlockedListener);
    }

    /// <summary>
    /// Appends after existing subscribers and reattaches the list through Replace.
    /// </summary>
    public void AddWildcardBoostUnlockedListener(IWildcardBoostUnlockedListener value) {
        var listeners = hasWildcardBoostUnlockedListener
            ? wildcardBoostUnlockedListener.value
            : new System.Collections.Generic.List<IWildcardBoostUnlockedListener>();
        listeners.Add(value);
        ReplaceWildcardBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// Expects the listener component to be attached, as value is read directly.
    /// </summary>
    public void RemoveWildcardBoostUnlockedListener(IWildcardBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = wildcardBoostUnlockedListener.value;
        listeners.Remove(value);
        // Passing false keeps an empty list in place; the default removes the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWildcardBoostUnlockedListener();
        } else {
            ReplaceWildcardBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// Holds one int; valid only while hasXpLevel is true.
    /// </summary>
    public XpLevelComponent xpLevel { get { return (XpLevelComponent)GetComponent(GameStateComponentsLookup.XpLevel); } }
    public bool hasXpLevel { get { return HasComponent(GameStateComponentsLookup.XpLevel); } }

    /// <summary>
    /// Fails if XpLevel is already attached; AddComponent does not overwrite.
    /// </summary>
    public void AddXpLevel(int newValue) {
        var index = GameStateComponentsLookup.XpLevel;
        var component = CreateComponent<XpLevelComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Takes the new level directly: going from 4 to 5 is ReplaceXpLevel(xpLevel.value + 1).
    /// </summary>
    public void ReplaceXpLevel(int newValue) {
        var index = GameStateComponentsLookup.XpLevel;
        var component = CreateComponent<XpLevelComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveXpLevel() {
        RemoveComponent(GameStateComponentsLookup.XpLevel);
    }

    /// <summary>
    /// Live listener list for XpLevel; requires hasXpLevelListener.
    /// </summary>
    public XpLevelListenerComponent xpLevelListener { get { return (XpLevelListenerComponent)GetComponent(GameStateComponentsLookup.XpLevelListener); } }
    public bool hasXpLevelListener { get { return HasComponent(GameStateComponentsLookup.XpLevelListener); } }

    public void AddXpLevelListener(System.Collections.Generic.List<IXpLevelListener> newValue) {
        var index = GameStateComponentsLookup.XpLevelListener;
        var component = CreateComponent<XpLevelListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceXpLevelListener(System.Collections.Generic.List<IXpLevelListener> newValue) {
        var index = GameStateComponentsLookup.XpLevelListener;
        var component = CreateComponent<XpLevelListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveXpLevelListener() {
        RemoveComponent(GameStateComponentsLookup.XpLevelListener);
    }

    /// <summary>
    /// Creates the list on first use, then appends and reattaches it through Replace.
    /// </summary>
    public void AddXpLevelListener(IXpLevelListener value) {
        var listeners = hasXpLevelListener
            ? xpLevelListener.value
            : new System.Collections.Generic.List<IXpLevelListener>();
        listeners.Add(value);
        ReplaceXpLevelListener(listeners);
    }

    /// <summary>
    /// The listener component must be present, because value is read without a check.
    /// </summary>
    public void RemoveXpLevelListener(IXpLevelListener value, bool removeComponentWhenEmpty = true) {
        var listeners = xpLevelListener.value;
        listeners.Remove(value);
        // Example: removing a from [a] leaves zero entries, so under the default argument
        // XpLevelListener is removed and hasXpLevelListener becomes false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveXpLevelListener();
        } else {
            ReplaceXpLevelListener(listeners);
        }
    }
}
