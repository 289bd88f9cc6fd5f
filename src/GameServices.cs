/*
 * Creates the audio, asset, view and entity services in the constructor and publishes each through
 * a static field. It registers all four with one ServiceInitializer, and Initialize passes the
 * callback to it.
 */
using System;
using UnityEngine;

public class GameServices : IAsyncService {

    public static AudioService audioService;
    public static AssetService assetService;
    public static ViewService viewService;
    public static EntityService entityService;

    readonly ServiceInitializer _services;

    public GameServices(Contexts contexts, IAudioSource audioSource, AssetConfig assetConfig, IViewInstantiator viewInstantiator, UserDataService userDataService, RandomService viewRandomService) {
        _services = new ServiceInitializer();

        // Mute is taken from the sound setting once, at construction.
        audioService = _services.Add(new AudioService(audioSource, viewRandomService) {
            mute = !userDataService.sound
        });
        assetService = _services.Add(new AssetService(assetConfig.objects));
        viewService = _services.Add(new ViewService(contexts, viewInstantiator));
        entityService = _services.Add(new EntityService(contexts));
    }

    public void Initialize(Action<IAsyncService> onInitialized) {
        _services.Initialize(onInitialized);
    }
}
