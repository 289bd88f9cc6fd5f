/// <summary>
/// Adds the safe-area system first, then the app event systems.
/// </summary>
public sealed class AppSystems : Feature
{
    public AppSystems(Contexts contexts)
    {
        Add(new SafeAreaSystem(contexts));

        Add(new AppEventSystems(contexts));
    }
}
