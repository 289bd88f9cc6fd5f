/// <summary>
/// Finds a game entity by its Id value through the index that Contexts registers under Contexts.Id.
/// </summary>
public static class ContextsExtensions {

    public static GameEntity GetEntityWithId(this GameContext context, int value) {
        return ((Entitas.PrimaryEntityIndex<GameEntity, int>)context.GetEntityIndex(Contexts.Id)).GetEntity(value);
    }
}
