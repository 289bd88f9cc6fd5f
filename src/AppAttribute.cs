/// <summary>
/// Tags components as belonging to the "App" context.
/// </summary>
public sealed class AppAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public AppAttribute() : base("App") {
    }
}
