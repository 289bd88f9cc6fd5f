/*
 * Collects the services passed to Add that are IAsyncService, starts them all in Initialize, drops
 * each as it reports back, and calls the given callback once when none are pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Logging;

public class ServiceInitializer : IAsyncService
{
    Action<IAsyncService> _onInitialized;
    
    readonly Logger _logger = fabl.GetLogger(typeof(ServiceInitializer).FullName);
    readonly List<IAsyncService> _pendingServices = new();

    public void Initialize(Action<IAsyncService> onInitialized)
    {
        _onInitialized = onInitialized;
        
        // A service that reports back during its Initialize call removes itself from the list, so
        // the loop walks a copy.
        foreach (var service in _pendingServices.ToArray())
        {
            _logger.Debug($"Initializing {service}...");
            service.Initialize(onServiceInitialized);
        }
        
        // Covers an empty list and services that all finished synchronously, which would give no
        // later callback.
        checkComplete();
    }

    public T Add<T>(T service)
    {
        // Other services are returned untouched and never waited on.
        if (service is IAsyncService asyncService)
        {
            _pendingServices.Add(asyncService);
        }

        return service;
    }

    private void onServiceInitialized(IAsyncService service)
    {
        _logger.Debug($"{service} initialized");
        _pendingServices.Remove(service);
        checkComplete();
    }

    private void checkComplete()
    {
        if (_pendingServices.Count == 0)
        {
            _logger.Debug("All services initialized");

            if (_onInitialized != null)
            {                
                _pendingServices.Clear();
                // The callback is cleared before it runs, so later checkComplete calls cannot
                // invoke it a second time.
                var onComplete = _onInitialized;
                _onInitialized = null;
                onComplete(this);
            }
        }
    }
}
