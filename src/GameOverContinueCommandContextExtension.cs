/// <summary>
/// Extension that creates a command entity flagged as a game-over continue command.
/// </summary>
public static class GameOverContinueCommandContextExtension {
	public static CommandEntity CreateGameOverContinue(this CommandContext context) {
		var entity = context.CreateEntity();
		entity.isGameOverContinue = true;
		entity.isCommand = true;
		return entity;
	}
}
