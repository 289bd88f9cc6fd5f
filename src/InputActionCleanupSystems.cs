/// <summary>
/// Groups the input-action cleanup work, which is destroying input-action entities marked as
/// processed.
/// </summary>
public sealed class InputActionCleanupSystems : Feature {

    public InputActionCleanupSystems(Contexts contexts) : base() {
        Add(new DestroyProcessedInputActionSystem(contexts));
    }
}
