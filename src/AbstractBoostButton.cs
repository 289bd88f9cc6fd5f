/*
 * Drives a boost button's UI from game-state events. It shows a lock overlay that drains as total
 * XP nears the subclass's unlock threshold, a cooldown fill, free or paid sprites chosen by the
 * purchased-boost count, and info and no-ads popups. Awake creates a private gameState listener
 * entity for XP, cooldown and purchased-boost events, and OnDestroy destroys it. Subclasses call
 * unlock() once their unlocked flag is set. Both unlocking and a cooldown reaching zero lead to
 * onBoostReady, which plays a sound during a round, may show info and starts a looping icon pulse
 * that a click stops.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public abstract class AbstractBoostButton : MonoBehaviour, ITotalXpEventsListener, ICooldownListener,
  IPurchasedBoostsListener {
  public Image icon;
  public Sprite iconSprite;
  public Sprite iconPaidSprite;
  public Image cooldownImage;
  public Sprite cooldownSprite;
  public Sprite cooldownPaidSprite;
  public Image lockBackground;
  public Image lockImage;
  public Button boostButton;
  public Button info;
  public Button noAds;
  public AudioClip readySound;
  public FlexibleText infoLabel;
  public string infoText;
  protected Contexts _contexts;
  protected GameStateEntity _listener;

  /// <summary>
  /// Set only by unlock(). Until then, XP events update the lock fill and purchased-boost events
  /// are ignored.
  /// </summary>
  bool _unlocked;

  static AudioService audioService => GameServices.audioService;
  
  protected virtual string InfoText => infoText;
  
  public event Action OnInfoShow;
  public event Action OnInfoHidden;

  protected abstract int unlocksAt();

  protected abstract void activateBoost();

  protected abstract bool filterCooldown(GameStateEntity entity);

  protected abstract bool shouldShowInfo();
  
  protected abstract void onInfoShown();

  protected virtual void Awake() {
    _contexts = Contexts.sharedInstance;
    _listener = _contexts.gameState.CreateEntity();
    _listener.AddTotalXpEventsListener(this);
    _listener.AddCooldownListener(this);
    _listener.AddPurchasedBoostsListener(this);
    boostButton.onClick.AddListener(onButtonClicked);
    info.onClick.AddListener(onInfoClicked);
    noAds.onClick.AddListener(onNoAdsClicked);
    // The icon and no-ads notice stay hidden until unlock() or a no-ad event shows them.
    icon.gameObject.SetActive(false);
    cooldownImage.fillAmount = 0;
    noAds.gameObject.SetActive(false);
    // Applies the current XP total at once, so the lock fill is right before the first XP event
    // arrives.
    OnTotalXpEvents(null, _contexts.gameState.totalXpEvents.value);
  }

  void OnDestroy() {
    _listener.Destroy();
  }
  
  public void OnTotalXpEvents(GameStateEntity entity, int value) {
    if (!_unlocked) {
      // Example: unlocksAt 100 and value 25 give progress 0.25 and fill 0.75; value 150 gives 1 -
      // 1.5 = -0.5, which Math.Max clamps to 0.
      var progress = (float) value / unlocksAt();
      lockBackground.fillAmount = Math.Max(0, 1 - progress);
    }
  }

  public void OnCooldown(GameStateEntity entity, int value, int startValue, bool autoDestroy) {
    // Example: 15 left of a 30 start gives fill 0.5. Only cooldowns accepted by the subclass's
    // filterCooldown reach the UI, and a value of 0 or below marks the boost ready.
    var progress = (float) value / startValue;
    if (filterCooldown(entity)) {
      cooldownImage.fillAmount = progress;
      if (progress <= 0) {
        onBoostReady();
      }
    }
  }

  public void OnPurchasedBoosts(GameStateEntity entity, int value)
  {
    if(_unlocked)
    {
      // A count of 0 picks the free sprites and any other count the paid ones. While locked,
      // unlock() makes this choice itself.
      icon.sprite = value == 0 ? iconSprite : iconPaidSprite;
      cooldownImage.sprite = value == 0 ? cooldownSprite : cooldownPaidSprite;
    }
  }
  
  public void HideInfo() {
    info.gameObject.SetActive(false);
    noAds.gameObject.SetActive(false);
  }

  void onButtonClicked() {
    HideInfo();
    activateBoost();
    // Stops the endless pulse from animateIconReady and resets the scale it may have left
    // mid-loop.
    icon.transform.DOKill();
    icon.transform.localScale = Vector3.one;
  }

  void onInfoClicked() {
    info.gameObject.SetActive(false);
    OnInfoHidden?.Invoke();
  }

  void onNoAdsClicked() {
    noAds.gameObject.SetActive(false);
    OnInfoHidden?.Invoke();
  }
  
  /// <summary>
  /// During a round the lock grows to 2x and fades out over 0.4 s while the icon fades in over 0.8
  /// s. Only when that fade completes is the lock hidden and the boost ready. Outside a round both
  /// happen at once.
  /// </summary>
  protected void unlock() {
    _unlocked = true; 
    icon.gameObject.SetActive(true);
    icon.sprite = _contexts.gameState.purchasedBoosts.value == 0 ? iconSprite : iconPaidSprite;
    cooldownImage.sprite = _contexts.gameState.purchasedBoosts.value == 0 ? cooldownSprite : cooldownPaidSprite;
    lockBackground.fillAmount = 0;
    lockBackground.gameObject.SetActive(false);
    if (_contexts.gameState.isRoundStarted) {
      const float duration = 0.4f;
      lockImage.transform.DOScale(new Vector3(2, 2, 1), duration).Play();
      DOTween.To(() => lockImage.color, c => lockImage.color = c, new Color(0, 0, 0, 0), duration).Play();
      var tempColor = icon.color;
      // Keeps the original colour as the fade target, because icon.color is overwritten with alpha
      // 0 below.
      var iconColor = icon.color;
      tempColor.a = 0;
      icon.color = tempColor;
      DOTween.To(() => icon.color, c => icon.color = c, iconColor, duration * 2).OnComplete(() => {
        lockImage.gameObject.SetActive(false);
        onBoostReady();
      }).Play();
    } else {
      lockImage.gameObject.SetActive(false);
      onBoostReady();
    }
  }
  
  /// <summary>
  /// Raises OnInfoShow, shows the no-ads notice and starts the icon pulse so the button still
  /// invites a tap.
  /// </summary>
  protected void showNoAdsAvailable() {
    OnInfoShow?.Invoke();
    noAds.gameObject.SetActive(true);
    animateIconReady();
  }

  void onBoostReady() {
    cooldownImage.fillAmount = 0;
    // The sound plays only during a round, so readiness reached outside one is silent.
    if (_contexts.gameState.isRoundStarted) {
      audioService.QueueAudio(readySound.Wrap(), 1f);
    }
    showInfo();
    animateIconReady();
  }

  void animateIconReady() {
    // Yoyo loops of -1 run endlessly between scale 1 and 1.1, 0.7 s each way, until DOKill in
    // onButtonClicked.
    icon.transform.DOScale(new Vector3(1.1f, 1.1f, 1), 0.7f).SetLoops(-1, LoopType.Yoyo)
      .SetEase(Ease.InOutSine).Play();
  }

  protected void showInfo() {
    // onInfoShown runs after the popup is shown, so a subclass can mark its info as seen there.
    if (shouldShowInfo()) {
      OnInfoShow?.Invoke();
      infoLabel.text = InfoText;
      info.gameObject.SetActive(true);
      onInfoShown();
    }
  }
}
