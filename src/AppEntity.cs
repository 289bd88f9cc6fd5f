/*
 * Adds typed accessors for all eleven App components to each entity, with every member tied to its
 * index in AppComponentsLookup. Value components are built by CreateComponent, which can return a
 * pooled instance, then filled in and handed to AddComponent or ReplaceComponent. AsyncLoading and
 * Initialized carry no value and are toggled through bool properties. The five listener components
 * each hold a List of listeners. Their single-listener add and remove helpers edit that list in
 * place, then call the matching Replace method, so every change passes through ReplaceComponent.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AppEntity : Entitas.Entity {

    /// <summary>
    /// Reads slot ApplicationPaused (index 0) and casts it. Check hasApplicationPaused first when
    /// presence is unknown.
    /// </summary>
    public ApplicationPausedComponent applicationPaused { get { return (ApplicationPausedComponent)GetComponent(AppComponentsLookup.ApplicationPaused); } }
    public bool hasApplicationPaused { get { return HasComponent(AppComponentsLookup.ApplicationPaused); } }

    /// <summary>
    /// Goes through AddComponent, which Entitas rejects when the component is already present; use
    /// ReplaceApplicationPaused to overwrite an existing value.
    /// </summary>
    public void AddApplicationPaused(bool newValue) {
        var index = AppComponentsLookup.ApplicationPaused;
        // CreateComponent may hand back a recycled instance from this index's pool, so every field
        // has to be set before the component is added.
        var component = CreateComponent<ApplicationPausedComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ReplaceComponent adds the component when it is missing and swaps it when present, so this
    /// works in either state.
    /// </summary>
    public void ReplaceApplicationPaused(bool newValue) {
        var index = AppComponentsLookup.ApplicationPaused;
        var component = CreateComponent<ApplicationPausedComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveApplicationPaused() {
        RemoveComponent(AppComponentsLookup.ApplicationPaused);
    }

    public ApplicationPausedListenerComponent applicationPausedListener { get { return (ApplicationPausedListenerComponent)GetComponent(AppComponentsLookup.ApplicationPausedListener); } }
    public bool hasApplicationPausedListener { get { return HasComponent(AppComponentsLookup.ApplicationPausedListener); } }

    /// <summary>
    /// Stores the caller's list object itself, so later edits to that list show through the
    /// component.
    /// </summary>
    public void AddApplicationPausedListener(System.Collections.Generic.List<IApplicationPausedListener> newValue) {
        var index = AppComponentsLookup.ApplicationPausedListener;
        var component = CreateComponent<ApplicationPausedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceApplicationPausedListener(System.Collections.Generic.List<IApplicationPausedListener> newValue) {
        var index = AppComponentsLookup.ApplicationPausedListener;
        var component = CreateComponent<ApplicationPausedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveApplicationPausedListener() {
        RemoveComponent(AppComponentsLookup.ApplicationPausedListener);
    }

    /// <summary>
    /// Reuses the existing list when the component exists and starts a new list otherwise, then
    /// replaces the component. There is no duplicate check, so adding the same listener twice
    /// stores it twice. For example, listeners [a] plus b gives [a, b] in the same list object,
    /// wrapped in a freshly created component.
    /// </summary>
    public void AddApplicationPausedListener(IApplicationPausedListener value) {
        var listeners = hasApplicationPausedListener
            ? applicationPausedListener.value
            : new System.Collections.Generic.List<IApplicationPausedListener>();
        listeners.Add(value);
        ReplaceApplicationPausedListener(listeners);
    }

    /// <summary>
    /// Needs the listener component to be present. List.Remove drops only the first matching entry.
    /// If that leaves zero entries and removeComponentWhenEmpty is true, the component is removed;
    /// otherwise it is replaced with the shorter list, which may be empty. For example, [a] minus a
    /// removes the component by default, but keeps an empty list when false is passed.
    /// </summary>
    public void RemoveApplicationPausedListener(IApplicationPausedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = applicationPausedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveApplicationPausedListener();
        } else {
            ReplaceApplicationPausedListener(listeners);
        }
    }

    /// <summary>
    /// Shared by every entity that sets the flag while the pool for this index is empty; nothing
    /// here writes to its fields.
    /// </summary>
    static readonly AsyncLoadingComponent asyncLoadingComponent = new AsyncLoadingComponent();

    public bool isAsyncLoading {
        get { return HasComponent(AppComponentsLookup.AsyncLoading); }
        set {
            // Skips calls that would not change anything, so setting true twice never calls
            // AddComponent a second time, and setting false when absent never calls
            // RemoveComponent.
            if (value != isAsyncLoading) {
                var index = AppComponentsLookup.AsyncLoading;
                if (value) {
                    // Prefers an instance popped from this index's pool and falls back to the
                    // shared static one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : asyncLoadingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public AsyncLoadingListenerComponent asyncLoadingListener { get { return (AsyncLoadingListenerComponent)GetComponent(AppComponentsLookup.AsyncLoadingListener); } }
    public bool hasAsyncLoadingListener { get { return HasComponent(AppComponentsLookup.AsyncLoadingListener); } }

    /// <summary>
    /// Stores the given list by reference, as AddApplicationPausedListener does.
    /// </summary>
    public void AddAsyncLoadingListener(System.Collections.Generic.List<IAsyncLoadingListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingListener;
        var component = CreateComponent<AsyncLoadingListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAsyncLoadingListener(System.Collections.Generic.List<IAsyncLoadingListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingListener;
        var component = CreateComponent<AsyncLoadingListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAsyncLoadingListener() {
        RemoveComponent(AppComponentsLookup.AsyncLoadingListener);
    }

    /// <summary>
    /// Extends the existing IAsyncLoadingListener list in place, or starts a new one, and wraps it
    /// again through ReplaceAsyncLoadingListener; duplicates are allowed.
    /// </summary>
    public void AddAsyncLoadingListener(IAsyncLoadingListener value) {
        var listeners = hasAsyncLoadingListener
            ? asyncLoadingListener.value
            : new System.Collections.Generic.List<IAsyncLoadingListener>();
        listeners.Add(value);
        ReplaceAsyncLoadingListener(listeners);
    }

    /// <summary>
    /// Follows the same rules as removing a paused listener: the component must exist, only the
    /// first match is removed, and an empty list removes the component unless false is passed.
    /// </summary>
    public void RemoveAsyncLoadingListener(IAsyncLoadingListener value, bool removeComponentWhenEmpty = true) {
        var listeners = asyncLoadingListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAsyncLoadingListener();
        } else {
            ReplaceAsyncLoadingListener(listeners);
        }
    }

    public AsyncLoadingRemovedListenerComponent asyncLoadingRemovedListener { get { return (AsyncLoadingRemovedListenerComponent)GetComponent(AppComponentsLookup.AsyncLoadingRemovedListener); } }
    public bool hasAsyncLoadingRemovedListener { get { return HasComponent(AppComponentsLookup.AsyncLoadingRemovedListener); } }

    public void AddAsyncLoadingRemovedListener(System.Collections.Generic.List<IAsyncLoadingRemovedListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingRemovedListener;
        var component = CreateComponent<AsyncLoadingRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAsyncLoadingRemovedListener(System.Collections.Generic.List<IAsyncLoadingRemovedListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingRemovedListener;
        var component = CreateComponent<AsyncLoadingRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAsyncLoadingRemovedListener() {
        RemoveComponent(AppComponentsLookup.AsyncLoadingRemovedListener);
    }

    /// <summary>
    /// Works the same way as the other listener add helpers: it reuses the list or creates one,
    /// appends, then replaces the component.
    /// </summary>
    public void AddAsyncLoadingRemovedListener(IAsyncLoadingRemovedListener value) {
        var listeners = hasAsyncLoadingRemovedListener
            ? asyncLoadingRemovedListener.value
            : new System.Collections.Generic.List<IAsyncLoadingRemovedListener>();
        listeners.Add(value);
        ReplaceAsyncLoadingRemovedListener(listeners);
    }

    /// <summary>
    /// The component must be present. With one listener left and the default flag, removing it
    /// removes the component entirely.
    /// </summary>
    public void RemoveAsyncLoadingRemovedListener(IAsyncLoadingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = asyncLoadingRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAsyncLoadingRemovedListener();
        } else {
            ReplaceAsyncLoadingRemovedListener(listeners);
        }
    }

    public ErrorComponent error { get { return (ErrorComponent)GetComponent(AppComponentsLookup.Error); } }
    public bool hasError { get { return HasComponent(AppComponentsLookup.Error); } }

    /// <summary>
    /// Stores the string as given; nothing here rejects null or empty text. AddError throws if an
    /// error is already present, so use ReplaceError to overwrite one.
    /// </summary>
    public void AddError(string newValue) {
        var index = AppComponentsLookup.Error;
        var component = CreateComponent<ErrorComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceError(string newValue) {
        var index = AppComponentsLookup.Error;
        var component = CreateComponent<ErrorComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveError() {
        RemoveComponent(AppComponentsLookup.Error);
    }

    public ErrorListenerComponent errorListener { get { return (ErrorListenerComponent)GetComponent(AppComponentsLookup.ErrorListener); } }
    public bool hasErrorListener { get { return HasComponent(AppComponentsLookup.ErrorListener); } }

    public void AddErrorListener(System.Collections.Generic.List<IErrorListener> newValue) {
        var index = AppComponentsLookup.ErrorListener;
        var component = CreateComponent<ErrorListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceErrorListener(System.Collections.Generic.List<IErrorListener> newValue) {
        var index = AppComponentsLookup.ErrorListener;
        var component = CreateComponent<ErrorListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveErrorListener() {
        RemoveComponent(AppComponentsLookup.ErrorListener);
    }

    /// <summary>
    /// Appends to the existing IErrorListener list, or to a new one, then replaces the component so
    /// the change goes through ReplaceComponent.
    /// </summary>
    public void AddErrorListener(IErrorListener value) {
        var listeners = hasErrorListener
            ? errorListener.value
            : new System.Collections.Generic.List<IErrorListener>();
        listeners.Add(value);
        ReplaceErrorListener(listeners);
    }

    /// <summary>
    /// Needs the error listener component to exist. If removing the first match empties the list,
    /// the component is removed unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveErrorListener(IErrorListener value, bool removeComponentWhenEmpty = true) {
        var listeners = errorListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveErrorListener();
        } else {
            ReplaceErrorListener(listeners);
        }
    }

    /// <summary>
    /// Used by every entity that sets isInitialized while the pool for this index has no spare
    /// instance.
    /// </summary>
    static readonly InitializedComponent initializedComponent = new InitializedComponent();

    public bool isInitialized {
        get { return HasComponent(AppComponentsLookup.Initialized); }
        set {
            // Changes nothing when the flag already has the requested value. Otherwise it takes a
            // pooled instance or the shared one to add, or removes the component.
            if (value != isInitialized) {
                var index = AppComponentsLookup.Initialized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : initializedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public InitializedListenerComponent initializedListener { get { return (InitializedListenerComponent)GetComponent(AppComponentsLookup.InitializedListener); } }
    public bool hasInitializedListener { get { return HasComponent(AppComponentsLookup.InitializedListener); } }

    public void AddInitializedListener(System.Collections.Generic.List<IInitializedListener> newValue) {
        var index = AppComponentsLookup.InitializedListener;
        var component = CreateComponent<InitializedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceInitializedListener(System.Collections.Generic.List<IInitializedListener> newValue) {
        var index = AppComponentsLookup.InitializedListener;
        var component = CreateComponent<InitializedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveInitializedListener() {
        RemoveComponent(AppComponentsLookup.InitializedListener);
    }

    /// <summary>
    /// Reuses or creates the IInitializedListener list, appends the listener even if it is already
    /// there, and replaces the component.
    /// </summary>
    public void AddInitializedListener(IInitializedListener value) {
        var listeners = hasInitializedListener
            ? initializedListener.value
            : new System.Collections.Generic.List<IInitializedListener>();
        listeners.Add(value);
        ReplaceInitializedListener(listeners);
    }

    /// <summary>
    /// The component must be present. Removal drops the first match, and an emptied list removes
    /// the component by default.
    /// </summary>
    public void RemoveInitializedListener(IInitializedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = initializedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveInitializedListener();
        } else {
            ReplaceInitializedListener(listeners);
        }
    }

    public ReachabilityComponent reachability { get { return (ReachabilityComponent)GetComponent(AppComponentsLookup.Reachability); } }
    public bool hasReachability { get { return HasComponent(AppComponentsLookup.Reachability); } }

    /// <summary>
    /// Stores the Reachability value as given. Because this uses AddComponent, it fails when the
    /// entity already has reachability; use ReplaceReachability in that case.
    /// </summary>
    public void AddReachability(Reachability newValue) {
        var index = AppComponentsLookup.Reachability;
        var component = CreateComponent<ReachabilityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceReachability(Reachability newValue) {
        var index = AppComponentsLookup.Reachability;
        var component = CreateComponent<ReachabilityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveReachability() {
        RemoveComponent(AppComponentsLookup.Reachability);
    }

    public ReachabilityListenerComponent reachabilityListener { get { return (ReachabilityListenerComponent)GetComponent(AppComponentsLookup.ReachabilityListener); } }
    public bool hasReachabilityListener { get { return HasComponent(AppComponentsLookup.ReachabilityListener); } }

    public void AddReachabilityListener(System.Collections.Generic.List<IReachabilityListener> newValue) {
        var index = AppComponentsLookup.ReachabilityListener;
        var component = CreateComponent<ReachabilityListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceReachabilityListener(System.Collections.Generic.List<IReachabilityListener> newValue) {
        var index = AppComponentsLookup.ReachabilityListener;
        var component = CreateComponent<ReachabilityListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveReachabilityListener() {
        RemoveComponent(AppComponentsLookup.ReachabilityListener);
    }

    /// <summary>
    /// Reuses or creates the IReachabilityListener list, appends, then replaces the component so
    /// the change goes through ReplaceComponent.
    /// </summary>
    public void AddReachabilityListener(IReachabilityListener value) {
        var listeners = hasReachabilityListener
            ? reachabilityListener.value
            : new System.Collections.Generic.List<IReachabilityListener>();
        listeners.Add(value);
        ReplaceReachabilityListener(listeners);
    }

    /// <summary>
    /// The component must be present. Only the first match is removed, and with the default flag an
    /// empty list removes the whole component.
    /// </summary>
    public void RemoveReachabilityListener(IReachabilityListener value, bool removeComponentWhenEmpty = true) {
        var listeners = reachabilityListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveReachabilityListener();
        } else {
            ReplaceReachabilityListener(listeners);
        }
    }
}
