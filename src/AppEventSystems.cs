/// <summary>
/// Groups the six app event systems into one Entitas feature, which runs them in the order they are
/// added.
/// </summary>
public sealed class AppEventSystems : Feature {

    public AppEventSystems(Contexts contexts) {
        Add(new InitializedEventSystem(contexts));
        Add(new ApplicationPausedEventSystem(contexts));
        Add(new AsyncLoadingEventSystem(contexts));
        Add(new AsyncLoadingRemovedEventSystem(contexts));
        Add(new ErrorEventSystem(contexts));
        Add(new ReachabilityEventSystem(contexts));
    }
}
