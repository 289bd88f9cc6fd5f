/// <summary>
/// Tags components as belonging to the "GameState" context.
/// </summary>
public sealed class GameStateAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public GameStateAttribute() : base("GameState") {
    }
}
