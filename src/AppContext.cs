/*
 * Gives the App context one-per-context access to the ApplicationPaused, AsyncLoading, Initialized
 * and Reachability components, each kept on its own entity and found through a matcher group.
 * Lookups use GetSingleEntity, which yields null when no entity matches, so the has and is members
 * compare against null. Set creates the entity, Replace updates or creates it, and Remove destroys
 * the whole entity.
 */
using Entitas;

public sealed class AppContext : Entitas.Context<AppEntity> {

    static System.Func<Entitas.IEntity, Entitas.IAERC> aercFactory;

    /// <summary>
    /// Passes the component count, the lookup's name and type tables under the context name "App",
    /// and a lambda that builds an Entitas.SafeAERC for each entity.
    /// </summary>
    public AppContext() : base(AppComponentsLookup.TotalComponents,
              0,
              new Entitas.ContextInfo(
                  "App",
                  AppComponentsLookup.componentNames,
                  AppComponentsLookup.componentTypes
              ),
              entity => new Entitas.SafeAERC(entity)) {
    }

    public AppEntity applicationPausedEntity { get { return GetGroup(AppMatcher.ApplicationPaused).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences the entity without a check, so hasApplicationPaused must be true first.
    /// </summary>
    public ApplicationPausedComponent applicationPaused { get { return applicationPausedEntity.applicationPaused; } }
    public bool hasApplicationPaused { get { return applicationPausedEntity != null; } }

    public AppEntity SetApplicationPaused(bool newValue) {
        // Only one entity may carry this component, so a second Set throws; code that may run more
        // than once should use ReplaceApplicationPaused instead.
        if (hasApplicationPaused) {
            throw new Entitas.EntitasException("Could not set ApplicationPaused!\n" + this + " already has an entity with ApplicationPausedComponent!",
                "You should check if the context already has a applicationPausedEntity before setting it or use context.ReplaceApplicationPaused().");
        }
        var entity = CreateEntity();
        entity.AddApplicationPaused(newValue);
        return entity;
    }

    public void ReplaceApplicationPaused(bool newValue) {
        var entity = applicationPausedEntity;
        if (entity == null) {
            entity = SetApplicationPaused(newValue);
        } else {
            entity.ReplaceApplicationPaused(newValue);
        }
    }

    /// <summary>
    /// Destroys the entity itself, not just the component, and needs it to exist, because a null
    /// entity here throws.
    /// </summary>
    public void RemoveApplicationPaused() {
        applicationPausedEntity.Destroy();
    }

    public AppEntity asyncLoadingEntity { get { return GetGroup(AppMatcher.AsyncLoading).GetSingleEntity(); } }
    public bool isAsyncLoading {
        get { return asyncLoadingEntity != null; }
        set {
            var entity = asyncLoadingEntity;
            // Acts only when the requested state differs from the current one: true with no entity
            // creates one flagged entity, false with one destroys it, and a matching state does
            // nothing.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isAsyncLoading = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
    public AppEntity initializedEntity { get { return GetGroup(AppMatcher.Initialized).GetSingleEntity(); } }
    public bool isInitialized {
        get { return initializedEntity != null; }
        set {
            var entity = initializedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isInitialized = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
    public AppEntity reachabilityEntity { get { return GetGroup(AppMatcher.Reachability).GetSingleEntity(); } }
    public ReachabilityComponent reachability { get { return reachabilityEntity.reachability; } }
    public bool hasReachability { get { return reachabilityEntity != null; } }

    public AppEntity SetReachability(Reachability newValue) {
        // Follows the same single-entity rule as SetApplicationPaused and throws if a reachability
        // entity already exists.
        if (hasReachability) {
            throw new Entitas.EntitasException("Could not set Reachability!\n" + this + " already has an entity with ReachabilityComponent!",
                "You should check if the context already has a reachabilityEntity before setting it or use context.ReplaceReachability().");
        }
        var entity = CreateEntity();
        entity.AddReachability(newValue);
        return entity;
    }

    public void ReplaceReachability(Reachability newValue) {
        var entity = reachabilityEntity;
        // On the first call this creates the entity; after that it replaces the existing
        // component, so it never hits the throw in SetReachability.
        if (entity == null) {
            entity = SetReachability(newValue);
        } else {
            entity.ReplaceReachability(newValue);
        }
    }

    /// <summary>
    /// Like RemoveApplicationPaused, this destroys the whole entity and throws when none exists.
    /// </summary>
    public void RemoveReachability() {
        reachabilityEntity.Destroy();
    }
}
