/// <summary>
/// Extension that creates a command entity that moves the piece to horizontal position positionX.
/// </summary>
public static class MovePieceXCommandContextExtension {
	public static CommandEntity CreateMovePieceX(this CommandContext context, int positionX) {
		var entity = context.CreateEntity();
		entity.AddMovePieceX(positionX);
		entity.isCommand = true;
		return entity;
	}
}
