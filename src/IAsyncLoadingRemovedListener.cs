using Entitas;

/// <summary>
/// Called when AsyncLoading is removed from a app entity.
/// </summary>
public interface IAsyncLoadingRemovedListener { void OnAsyncLoadingRemoved(AppEntity entity); }
