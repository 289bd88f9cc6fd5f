/*
 * A service reports readiness by passing itself to the callback given to Initialize.
 */
using System;

public interface IAsyncService
{
    void Initialize(Action<IAsyncService> onInitialized);
}
