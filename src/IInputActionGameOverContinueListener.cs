using Entitas;

/// <summary>
/// Called when GameOverContinue is added to a inputAction entity.
/// </summary>
public interface IInputActionGameOverContinueListener { void OnGameOverContinue(InputActionEntity entity); }
