/// <summary>
/// Runs the game event systems before the game-state event systems.
/// </summary>
public sealed class EventSystems : Feature
{
    public EventSystems(Contexts contexts)
    {
        Add(new GameEventSystems(contexts));
        Add(new GameStateEventSystems(contexts));
    }
}
