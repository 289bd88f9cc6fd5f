/// <summary>
/// Groups DestroyProcessedCommandSystem, built from the shared contexts, as its only system.
/// </summary>
public sealed class CommandCleanupSystems : Feature {

    public CommandCleanupSystems(Contexts contexts) {
        Add(new DestroyProcessedCommandSystem(contexts));
    }
}
