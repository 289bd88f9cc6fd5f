using Entitas;

/// <summary>
/// Called when GameOverGiveUp is added to a command entity.
/// </summary>
public interface ICommandGameOverGiveUpListener { void OnGameOverGiveUp(CommandEntity entity); }
