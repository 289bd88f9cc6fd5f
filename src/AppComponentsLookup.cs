/*
 * Maps each App component to a fixed integer index and keeps name and type tables in the same
 * order, so one index finds its label and its type. The context passes TotalComponents and both
 * arrays to its base class, and entities and matchers refer to components only by these indices.
 */
using System;

public static class AppComponentsLookup {

    public const int ApplicationPaused = 0;
    public const int ApplicationPausedListener = 1;
    public const int AsyncLoading = 2;
    public const int AsyncLoadingListener = 3;
    public const int AsyncLoadingRemovedListener = 4;
    public const int Error = 5;
    public const int ErrorListener = 6;
    public const int Initialized = 7;
    public const int InitializedListener = 8;
    public const int Reachability = 9;
    public const int ReachabilityListener = 10;

    /// <summary>
    /// Must equal the number of indices above (0 through 10) and the length of both arrays below.
    /// </summary>
    public const int TotalComponents = 11;

    /// <summary>
    /// Position i holds the name for index i. For example, Error = 5 gives componentNames[5] =
    /// "Error" and componentTypes[5] = ErrorComponent.
    /// </summary>
    public static readonly string[] componentNames = {
        "ApplicationPaused",
        "ApplicationPausedListener",
        "AsyncLoading",
        "AsyncLoadingListener",
        "AsyncLoadingRemovedListener",
        "Error",
        "ErrorListener",
        "Initialized",
        "InitializedListener",
        "Reachability",
        "ReachabilityListener"
    };

    public static readonly Type[] componentTypes = {
        typeof(ApplicationPausedComponent),
        typeof(ApplicationPausedListenerComponent),
        typeof(AsyncLoadingComponent),
        typeof(AsyncLoadingListenerComponent),
        typeof(AsyncLoadingRemovedListenerComponent),
        typeof(ErrorComponent),
        typeof(ErrorListenerComponent),
        typeof(InitializedComponent),
        typeof(InitializedListenerComponent),
        typeof(ReachabilityComponent),
        typeof(ReachabilityListenerComponent)
    };
}
