/// <summary>
/// Extension that creates a command entity for dropping the piece with the given id at horizontal
/// position positionX.
/// </summary>
public static class DropPieceCommandContextExtension {
	public static CommandEntity CreateDropPiece(this CommandContext context, int currentPieceId, int positionX) {
		var entity = context.CreateEntity();
		entity.AddDropPiece(currentPieceId, positionX);
		entity.isCommand = true;
		return entity;
	}
}
