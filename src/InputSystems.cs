/// <summary>
/// Adds the input-action and command systems, then their event systems, then their cleanup systems.
/// </summary>
public sealed class InputSystems : Feature
{
	public InputSystems(Contexts contexts)
	{
		Add(new InputActionSystems(contexts));
		Add(new CommandSystems(contexts));

		Add(new InputActionEventSystems(contexts));
		Add(new CommandEventSystems(contexts));

		Add(new InputActionCleanupSystems(contexts));
		Add(new CommandCleanupSystems(contexts));
	}
}
