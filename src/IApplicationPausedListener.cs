using Entitas;

/// <summary>
/// Called with the app entity and the new ApplicationPaused value.
/// </summary>
public interface IApplicationPausedListener { void OnApplicationPaused(AppEntity entity, bool value); }
