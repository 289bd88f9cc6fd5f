/*
 * Starts the Facebook SDK once, then calls the callback passed to Initialize whether or not the
 * SDK reports success; a failure is only logged as a warning. If the SDK is already up, the
 * callback runs at once, inside Initialize.
 */
using System;
using DesperateDevs.Logging;
using Facebook.Unity;

public class FacebookService : IAsyncService {
    private Action<IAsyncService> _onInitialized;

    readonly Logger _logger = fabl.GetLogger(typeof(FacebookService).FullName);

    public void Initialize(Action<IAsyncService> onInitialized) {
        _onInitialized = onInitialized;

        if (!FB.IsInitialized) {
            FB.Init(onInitComplete, onHideUnity);
        } else {
            onInitComplete();
        }
    }

    void onInitComplete() {
        if (FB.IsInitialized) {
            _logger.Debug("Initialized: " + FB.IsInitialized);
        } else {
            _logger.Warn("Failed to initialize the Facebook SDK");
        }

        if (_onInitialized == null) {
            return;
        }

        _onInitialized(this);
    }

    void onHideUnity(bool isGameShown) {
        // do nothing
    }
}
