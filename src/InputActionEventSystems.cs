/// <summary>
/// Builds the inputAction event systems in order of event priority; they run in that order.
/// </summary>
public sealed class InputActionEventSystems : Feature {

    public InputActionEventSystems(Contexts contexts) {
        Add(new InputActionDropPieceEventSystem(contexts));
        Add(new InputActionGameOverContinueEventSystem(contexts));
        Add(new InputActionGameOverGiveUpEventSystem(contexts));
        Add(new InputActionMovePieceXEventSystem(contexts));
    }
}
