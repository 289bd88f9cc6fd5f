/*
 * Boots and drives the game loop. Start builds the game services, listens for app pause,
 * initialises save data, then creates and initialises the input, game, event and cleanup system
 * groups plus a feature holding RoundXpLevelSystem. Update executes the groups in that order,
 * cleans them up, then flushes queued audio and haptics.
 */
using Entitas;
using DesperateDevs.Logging;
using UnityEngine;

public class GameController : MonoBehaviour, IApplicationPausedListener {

    public AudioSource audioSource;
    public AssetConfig assetConfig;

    Contexts _contexts;
    InputSystems _inputSystems;
    GameSystems _gameSystems;
    EventSystems _eventSystems;
    CleanupSystems _cleanupSystems;
    Systems _alwaysOnSystems;
    AppEntity _listener;

    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(GameController).FullName);

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static RandomService viewRandomService { get { return AppServices.viewRandomService; } }
    static AudioService audioService { get { return GameServices.audioService; } }
    static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }

    void Start() {

        _contexts = Contexts.sharedInstance;

        var gameServices = new GameServices(_contexts, new UnityAudioSource(audioSource), assetConfig, new UnityAssetConfigViewInstantiator(transform), userDataService, viewRandomService);

        // Nothing below waits on this callback, which only logs.
        gameServices.Initialize(service => {
            onGameServicesInitialized();
        });

        _listener = _contexts.app.CreateEntity();
        _listener.AddApplicationPausedListener(this);

        SaveGame.Init(_contexts);

        _inputSystems = new InputSystems(_contexts);
        _gameSystems = new GameSystems(_contexts);
        _alwaysOnSystems = new Feature();
        _alwaysOnSystems.Add(new RoundXpLevelSystem(_contexts));
        _eventSystems = new EventSystems(_contexts);
        _cleanupSystems = new CleanupSystems(_contexts);

        _inputSystems.Initialize();
        _gameSystems.Initialize();
        _eventSystems.Initialize();
        _cleanupSystems.Initialize();
    }

    void OnDestroy() {
        _listener.Destroy();
    }

    void onGameServicesInitialized() {
        _logger.Info("onGameServicesInitialized");
    }

    void Update() {

        // _inputSystems is set only once Start reaches system creation; if Start failed earlier,
        // every Update does nothing.
        if (_inputSystems != null) {

            _inputSystems.Execute();
            _gameSystems.Execute();
            _alwaysOnSystems.Execute();
            _eventSystems.Execute();
            _cleanupSystems.Execute();
            // Cleanup runs only after every group has executed, so components set this frame stay
            // visible to all later groups first.
            _inputSystems.Cleanup();
            _gameSystems.Cleanup();
            _eventSystems.Cleanup();
            _cleanupSystems.Cleanup();

            audioService.PlayAll();
            tapticFeedbackService.ExecuteQueue();
        }
    }

    /// <summary>
    /// Pausing the app mid-round issues a pause-game action, unless an ad is showing. Resuming
    /// (value false) does nothing here.
    /// </summary>
    public void OnApplicationPaused(AppEntity entity, bool value) {

        if (value && _contexts.gameState.isRoundStarted && !_contexts.gameState.isShowingAd) {
            _contexts.inputAction.CreatePauseGame(false);
        }
    }
}
