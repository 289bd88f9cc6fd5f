/// <summary>
/// Extension that creates a command entity flagged as a remove-piece boost command.
/// </summary>
public static class BoostRemovePieceCommandContextExtension {
	public static CommandEntity CreateBoostRemovePiece(this CommandContext context) {
		var entity = context.CreateEntity();
		entity.isBoostRemovePiece = true;
		entity.isCommand = true;
		return entity;
	}
}
