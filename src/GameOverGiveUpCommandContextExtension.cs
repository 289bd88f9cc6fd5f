/// <summary>
/// Extension that creates a command entity flagged as a game-over give-up command.
/// </summary>
public static class GameOverGiveUpCommandContextExtension {
	public static CommandEntity CreateGameOverGiveUp(this CommandContext context) {
		var entity = context.CreateEntity();
		entity.isGameOverGiveUp = true;
		entity.isCommand = true;
		return entity;
	}
}
