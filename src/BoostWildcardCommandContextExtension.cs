/// <summary>
/// Extension that creates a command entity flagged as a wildcard boost command.
/// </summary>
public static class BoostWildcardCommandContextExtension {
	public static CommandEntity CreateBoostWildcard(this CommandContext context) {
		var entity = context.CreateEntity();
		entity.isBoostWildcard = true;
		entity.isCommand = true;
		return entity;
	}
}
