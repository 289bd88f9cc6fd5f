/// <summary>
/// Bundles the four command event systems into one feature, which runs them in the order they are
/// added.
/// </summary>
public sealed class CommandEventSystems : Feature {

    public CommandEventSystems(Contexts contexts) {
        Add(new CommandDropPieceEventSystem(contexts));
        Add(new CommandGameOverContinueEventSystem(contexts));
        Add(new CommandGameOverGiveUpEventSystem(contexts));
        Add(new CommandMovePieceXEventSystem(contexts));
    }
}
