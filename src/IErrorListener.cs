using Entitas;

/// <summary>
/// Called with the app entity and the new Error value.
/// </summary>
public interface IErrorListener { void OnError(AppEntity entity, string value); }
