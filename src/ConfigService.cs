/// <summary>
/// Holds the four configuration interfaces given to its constructor and exposes each as a read-only
/// property; none is checked for null.
/// </summary>
public class ConfigService
{
    public ConfigService(IAppConfig appConfig, IGameConfig gameConfig, IViewConfig viewConfig, IServicesConfig
            servicesConfig)
    {
        this.appConfig = appConfig;
        this.gameConfig = gameConfig;
        this.viewConfig = viewConfig;
        this.servicesConfig = servicesConfig;
    }
    
    public IAppConfig      appConfig      { get; }
    public IGameConfig     gameConfig     { get; }
    public IViewConfig     viewConfig     { get; }
    public IServicesConfig servicesConfig { get; }
}
