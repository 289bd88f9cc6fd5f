/*
 * Provides AllOf and AnyOf helpers typed to AppEntity, plus one matcher per App component, which
 * the context uses to fetch its groups. Each component matcher is built on first read as an AllOf
 * over that single index, given the lookup's name table, and stored in a static field. Later reads
 * return that same instance.
 */
using Entitas;

public sealed class AppMatcher {

    /// <summary>
    /// Forwards to Matcher&lt;AppEntity&gt;.AllOf: an entity matches only when it has every listed
    /// index. For example, AllOf(5, 6) needs both Error and ErrorListener.
    /// </summary>
    public static IAllOfMatcher<AppEntity> AllOf(params int[] indices) {
        return Matcher<AppEntity>.AllOf(indices);
    }

    public static IAllOfMatcher<AppEntity> AllOf(params IMatcher<AppEntity>[] matchers) {
        return Matcher<AppEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that have at least one listed index; the matcher overload below combines
    /// existing matchers the same way.
    /// </summary>
    public static IAnyOfMatcher<AppEntity> AnyOf(params int[] indices) {
        return Matcher<AppEntity>.AnyOf(indices);
    }

    public static IAnyOfMatcher<AppEntity> AnyOf(params IMatcher<AppEntity>[] matchers) {
        return Matcher<AppEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Null until ApplicationPaused is first read; after that it holds the cached matcher for the
    /// rest of the run.
    /// </summary>
    static IMatcher<AppEntity> _matcherApplicationPaused;

    public static IMatcher<AppEntity> ApplicationPaused {
        get {
            if (_matcherApplicationPaused == null) {
                // The cast to the concrete Matcher<AppEntity> allows componentNames to be set, so
                // the matcher can refer to index 0 by its name.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.ApplicationPaused);
                matcher.componentNames = AppComponentsLookup.componentNames;
                // The field is assigned only after the names are set, so any matcher read back
                // from the cache already has them.
                _matcherApplicationPaused = matcher;
            }

            return _matcherApplicationPaused;
        }
    }

    static IMatcher<AppEntity> _matcherApplicationPausedListener;

    public static IMatcher<AppEntity> ApplicationPausedListener {
        get {
            if (_matcherApplicationPausedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.ApplicationPausedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherApplicationPausedListener = matcher;
            }

            return _matcherApplicationPausedListener;
        }
    }

    static IMatcher<AppEntity> _matcherAsyncLoading;

    public static IMatcher<AppEntity> AsyncLoading {
        get {
            if (_matcherAsyncLoading == null) {
                // Built the same way as the ApplicationPaused matcher, over index 2 alone.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoading);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoading = matcher;
            }

            return _matcherAsyncLoading;
        }
    }

    static IMatcher<AppEntity> _matcherAsyncLoadingListener;

    public static IMatcher<AppEntity> AsyncLoadingListener {
        get {
            if (_matcherAsyncLoadingListener == null) {
                // Matches any entity that has index 3, whatever other components it carries.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoadingListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoadingListener = matcher;
            }

            return _matcherAsyncLoadingListener;
        }
    }

    static IMatcher<AppEntity> _matcherAsyncLoadingRemovedListener;

    public static IMatcher<AppEntity> AsyncLoadingRemovedListener {
        get {
            if (_matcherAsyncLoadingRemovedListener == null) {
                // Single-index AllOf over index 4, cached after its first build.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoadingRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoadingRemovedListener = matcher;
            }

            return _matcherAsyncLoadingRemovedListener;
        }
    }

    static IMatcher<AppEntity> _matcherError;

    public static IMatcher<AppEntity> Error {
        get {
            if (_matcherError == null) {
                // Matches entities holding index 5; the context itself does not query this
                // component.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Error);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherError = matcher;
            }

            return _matcherError;
        }
    }

    static IMatcher<AppEntity> _matcherErrorListener;

    public static IMatcher<AppEntity> ErrorListener {
        get {
            if (_matcherErrorListener == null) {
                // Single-index matcher for index 6, built and cached like the others.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.ErrorListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherErrorListener = matcher;
            }

            return _matcherErrorListener;
        }
    }

    static IMatcher<AppEntity> _matcherInitialized;

    public static IMatcher<AppEntity> Initialized {
        get {
            if (_matcherInitialized == null) {
                // The context uses this index 7 matcher in initializedEntity to find the one
                // flagged entity.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Initialized);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherInitialized = matcher;
            }

            return _matcherInitialized;
        }
    }

    static IMatcher<AppEntity> _matcherInitializedListener;

    public static IMatcher<AppEntity> InitializedListener {
        get {
            if (_matcherInitializedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.InitializedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherInitializedListener = matcher;
            }

            return _matcherInitializedListener;
        }
    }

    static IMatcher<AppEntity> _matcherReachability;

    public static IMatcher<AppEntity> Reachability {
        get {
            if (_matcherReachability == null) {
                // The context uses this index 9 matcher with GetSingleEntity to find the
                // reachability entity.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Reachability);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherReachability = matcher;
            }

            return _matcherReachability;
        }
    }

    static IMatcher<AppEntity> _matcherReachabilityListener;

    public static IMatcher<AppEntity> ReachabilityListener {
        get {
            if (_matcherReachabilityListener == null) {
                // Index 10 is the last slot, one below TotalComponents.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.ReachabilityListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherReachabilityListener = matcher;
            }

            return _matcherReachabilityListener;
        }
    }
}
