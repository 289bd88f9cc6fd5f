using Entitas;

/// <summary>
/// Called when GameOverContinue is added to a command entity.
/// </summary>
public interface ICommandGameOverContinueListener { void OnGameOverContinue(CommandEntity entity); }
