/*
 * Drives the level bar. On round start and on every change of total XP events, it feeds the count
 * to the shared XpLevelHelper, fills the bar with progress, and labels and colours the current and
 * next levels. When the helper reports gained levels, it stores the level and a forced level-up
 * interval, shakes the UI camera, queues sound and haptics, and pushes a rate or level-up popup.
 * When that popup hides, a star burst is spawned.
 */
using DG.Tweening;
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LiveXPController : MonoBehaviour, IRoundStartedListener, ITotalXpEventsListener {

    public TextMeshProUGUI levelLeftLabel;
    public Image levelLeftSprite;
    public TextMeshProUGUI levelRightLabel;
    public Image levelRightSprite;
    public Image foreground;
    public GameObject starParticleSystem;
    public Camera uiCam;
    public AudioClip levelUpSound;

    Contexts _contexts;
    Tweener _shakeTween;
    XpLevelHelper xpLevelHelper;
    GameStateEntity _listener;

    static ConfigService configService { get { return AppServices.configService; } }
    static AudioService audioService { get { return GameServices.audioService; } }
    static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }
    static PopupService popupService { get { return AppServices.popupService; } }
    static ThemeService themeService { get { return AppServices.themeService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    void Awake() {
        _contexts = Contexts.sharedInstance;
        xpLevelHelper = XpLevelHelper.instance;

        _listener = _contexts.gameState.CreateEntity();
        _listener.AddRoundStartedListener(this);
        _listener.AddTotalXpEventsListener(this);
    }

    void OnDestroy() {
        _listener.Destroy();
    }

    public void OnRoundStarted(GameStateEntity entity) {
        OnTotalXpEvents(_contexts.gameState.totalXpEventsEntity, _contexts.gameState.totalXpEvents.value);
    }

    public void OnTotalXpEvents(GameStateEntity entity, int value) {

        xpLevelHelper.SetTotalEvents(value);
        foreground.fillAmount = xpLevelHelper.progress;
        setLevel(xpLevelHelper.xp);

        // The helper leaves xpGains untouched on its first call, so the first total seen never
        // levels up.
        if (xpLevelHelper.xpGains > 0) {
            
            _contexts.gameState.ReplaceXpLevel(xpLevelHelper.xp);
            _contexts.gameState.ReplaceLevelUpTimeInterval(configService.gameConfig.levelUpForcedTimeInterval);

            levelUp();
        }
    }

    /// <summary>
    /// Levels start at 1 and map to colour index 0, so the index is never negative. With 8 colours,
    /// level 9 wraps to index 0 and the next-level sprite uses index 1.
    /// </summary>
    void setLevel(int level) {

        levelLeftLabel.text = level.ToString();
        levelRightLabel.text = (level + 1).ToString();
        foreground.color = themeService.currentTheme.pieceColors[(level - 1) % themeService.currentTheme.pieceColors.Length];

        levelLeftSprite.color = themeService.currentTheme.pieceColors[(level - 1) % themeService.currentTheme.pieceColors.Length];
        levelRightSprite.color = themeService.currentTheme.pieceColors[level % themeService.currentTheme.pieceColors.Length];
    }

    void levelUp() {

        // Only one shake runs at a time, and the camera position captured before it is restored
        // when it completes.
        if (_shakeTween == null) {
            Vector3 camPos = uiCam.transform.position;

            _shakeTween = uiCam.DOShakePosition(0.4f, 10, 20).OnComplete(() => {
                _shakeTween = null;
                uiCam.transform.position = camPos;
            }).Play();
        }

        audioService.QueueAudio(levelUpSound.Wrap(), 1f);
        tapticFeedbackService.QueueNotification(NotificationFeedback.Success);

        // Show a rate app instead...
        if (!userDataService.rate && xpLevelHelper.xp >= configService.gameConfig.rateStartLevel && (xpLevelHelper.xp - configService.gameConfig.rateStartLevel) % configService.gameConfig.rateLevelInterval == 0) {
            // While userDataService.rate is false, this fires at rateStartLevel and every
            // rateLevelInterval levels after: with start 5 and interval 3, at levels 5, 8, 11 and
            // so on.
            var rateAppPopup = (RatePopup)popupService.Push("Rate");
            rateAppPopup.OnHidden += onLevelupHidden;
        } else {
            var levelupPopup = (LevelUpPopup)popupService.Push("LevelUp");
            levelupPopup.SetLevel(xpLevelHelper.xp - 1);
            levelupPopup.OnHidden += onLevelupHidden;
        }
    }

    /// <summary>
    /// Unsubscribing first gives one burst per pushed popup. The burst takes the left-level colour,
    /// which setLevel already set for the new level.
    /// </summary>
    void onLevelupHidden(IPopup popup) {
        popup.OnHidden -= onLevelupHidden;

        var starSys = Instantiate(starParticleSystem, starParticleSystem.transform.position, starParticleSystem.transform.rotation);
        var ps = starSys.GetComponentInChildren<ParticleSystem>();
        var main = ps.main;
        main.startColor = levelLeftSprite.color;
        // A Unity object converts to true when it exists, so this activates the copy.
        starSys.SetActive(transform);
        ps.Play();
    }
}
