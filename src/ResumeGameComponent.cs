/// <summary>
/// Data-free flag component, generated for both the input-action and command contexts, that
/// requests resuming the game.
/// </summary>
[InputAction, Command] public sealed class ResumeGameComponent : Entitas.IComponent { }
