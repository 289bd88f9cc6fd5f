using Entitas;

/// <summary>
/// Called when AsyncLoading is added to a app entity.
/// </summary>
public interface IAsyncLoadingListener { void OnAsyncLoading(AppEntity entity); }
