/// <summary>
/// Extension that creates a command entity carrying the selected piece's x and y coordinates for a
/// remove boost.
/// </summary>
public static class BoostRemoveSelectedPieceCommandContextExtension {
	public static CommandEntity CreateBoostRemoveSelectedPiece(this CommandContext context, int x, int y) {
		var entity = context.CreateEntity();
		entity.AddBoostRemoveSelectedPiece(x, y);
		entity.isCommand = true;
		return entity;
	}
}
