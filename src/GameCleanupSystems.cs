/// <summary>
/// Feature grouping the game cleanup systems; they run in the order they are added.
/// </summary>
public sealed class GameCleanupSystems : Feature {

    public GameCleanupSystems(Contexts contexts) {
        Add(new RemoveCollisionProxyGameSystem(contexts));
        Add(new RemoveDamageProxyGameSystem(contexts));
        Add(new DestroyDestroyedGameSystem(contexts));
        Add(new RemoveMergedGameSystem(contexts));
        Add(new RemoveMovedBecauseOfMergeGameSystem(contexts));
    }
}
