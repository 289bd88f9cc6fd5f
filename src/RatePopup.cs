/*
 * Rating prompt popup. Showing fades the background in, then scales the content up; once open, it
 * stops game time, raises a silent pause and wires the three buttons. Hiding unwires them,
 * restores time, raises a resume action and animates out. Rate-now closes the popup after opening
 * the store, and the other two buttons close it after a forced interstitial.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RatePopup : AbstractPopup
{
    public Button rateNowButton;
    public Button remindLaterButton;
    public Button noThanksButton;
    public FlexibleBackground background;
    public Transform scaleContainer;
    public float fadeInDuration;
    public float scaleDuration;

    Contexts _contexts;
    Tweener _showTween;

    static AdService adService { get { return AppServices.adService; } }
    static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static ConfigService configService { get { return AppServices.configService; } }

    public override string id
    {
        get
        {
            return "Rate";
        }
    }

    public override void Awake()
    {
        base.Awake();

        _contexts = Contexts.sharedInstance;
    }

    public override void Show(System.Action onShowComplete)
    {
        base.Show(onShowComplete);
         
        var color = background.color;
        color.a = 0;
        background.color = color;

        // The target keeps the original color with the configured alpha, and the fade starts from
        // fully transparent.
        color.a = background.alpha;
        
        DOTween.To(() => background.color, c => background.color = c, color, fadeInDuration).Play();

        scaleContainer.localScale = Vector3.zero;
        _showTween = scaleContainer.DOScale(Vector3.one, scaleDuration)
            .SetEase(Ease.OutBack)
            .SetDelay(fadeInDuration)
            .OnComplete(onShown)
            .Play();
        
        tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
    }

    protected override void onShown()
    {
        Time.timeScale = 0;
        _contexts.inputAction.CreatePauseGame(true);

        // Buttons are wired only after the opening animation, so clicks during it do nothing.
        rateNowButton.onClick.AddListener(onRateNowClicked);
        remindLaterButton.onClick.AddListener(onRemindLaterClicked);
        noThanksButton.onClick.AddListener(onNoThanksClicked);
            
        base.onShown();
    }
    
    public override void Hide(System.Action onHideComplete)
    {
        base.Hide(onHideComplete);

        // A popup hidden while it still opens never completes its opening, which would stop time.
        _showTween.Kill();

        rateNowButton.onClick.RemoveAllListeners();  
        remindLaterButton.onClick.RemoveAllListeners();
        noThanksButton.onClick.RemoveAllListeners();
        
        // Time is restored before the closing tweens start, because tweens on scaled time do not
        // advance at a time scale of zero.
        Time.timeScale = 1;
        _contexts.inputAction.CreateResumeGame();
        
        var color = background.color;
        color.a = 0;
        
        DOTween.To(() => background.color, c => background.color = c, color, scaleDuration).Play();

        scaleContainer.DOScale(Vector3.zero, scaleDuration)
            .SetEase(Ease.InBack)
            .OnComplete(onHidden)
            .Play(); 
    }
    
    void onRateNowClicked()
    {
        AppRating.Rate();

        popupService.Pop(null);
    }
    
    void onRemindLaterClicked()
    {
        // Unlike no-thanks, this leaves the rated flag untouched.
        adService.ForceShowInterstitial(() =>
        {
            popupService.Pop(null);
        });
    }
    
    void onNoThanksClicked()
    {
        // Marks rating as done without opening the store.
        userDataService.rate = true;

        adService.ForceShowInterstitial(() =>
        {
            popupService.Pop(null);
        });
    }
}
