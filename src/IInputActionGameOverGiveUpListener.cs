using Entitas;

/// <summary>
/// Called when GameOverGiveUp is added to a inputAction entity.
/// </summary>
public interface IInputActionGameOverGiveUpListener { void OnGameOverGiveUp(InputActionEntity entity); }
