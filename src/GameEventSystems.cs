/// <summary>
/// Builds the game event systems in order of event priority; they run in that order.
/// </summary>
public sealed class GameEventSystems : Feature {

    public GameEventSystems(Contexts contexts) {
        Add(new AffectedByMaxPieceEventSystem(contexts));
        Add(new AssetEventSystem(contexts));
        Add(new CurrentPieceEventSystem(contexts));
        Add(new HealthEventSystem(contexts));
        Add(new LandedEventSystem(contexts));
        Add(new NextPieceEventSystem(contexts));
        Add(new PieceScoreEventSystem(contexts));
        Add(new PositionXEventSystem(contexts));
        Add(new PositionYEventSystem(contexts));
        Add(new RotationEventSystem(contexts));
        Add(new ScaleEventSystem(contexts));
        Add(new VelocityEventSystem(contexts));
        Add(new WildcardPieceEventSystem(contexts));
        Add(new GameDestroyedEventSystem(contexts));
    }
}
