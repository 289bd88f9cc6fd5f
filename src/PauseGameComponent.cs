/// <summary>
/// Component shared by the input-action and command contexts that requests a pause, and its only
/// data is the silent flag.
/// </summary>
[InputAction, Command] public sealed class PauseGameComponent : Entitas.IComponent { public System.Boolean silent; }
