/// <summary>
/// Runs the game cleanup systems, then the game-state cleanup systems.
/// </summary>
public sealed class CleanupSystems : Feature
{
    public CleanupSystems(Contexts contexts)
    {
        Add(new GameCleanupSystems(contexts));
        Add(new GameStateCleanupSystems(contexts));
    }
}
