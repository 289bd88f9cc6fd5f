using Entitas;

/// <summary>
/// Called when Initialized is added to a app entity.
/// </summary>
public interface IInitializedListener { void OnInitialized(AppEntity entity); }
