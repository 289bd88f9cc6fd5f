/*
 * Celebrates a level-up. Show first fades the background from transparent to its configured alpha,
 * and after that delay scales the content in. When the scale finishes, onShown freezes time,
 * pauses the game and enables the close button. Hide kills the opening tween, restores time,
 * resumes the game and animates out, calling onHidden when the scale-out ends. Closing above level
 * 2 forces an interstitial before the popup is popped. SetLevel sets the banner from the theme
 * service.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class LevelUpPopup : AbstractPopup {

	public Button closeButton;
	public FlexibleBackground background;
	public Transform scaleContainer;
	public TextMeshProUGUI bannerText;
	public Image banner;

	public float fadeInDuration;
	public float scaleDuration;

	Contexts _contexts;
	Tweener _showTween;

	static AdService adService { get { return AppServices.adService; } }
	static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }
	static ThemeService themeService { get { return AppServices.themeService; } }

	#region implemented abstract members of AbstractPopup

	public override string id { get { return "LevelUp"; } }

	#endregion

	#region implemented abstract members of MonoBehaviour

	public override void Awake() 
	{
		base.Awake();

		_contexts = Contexts.sharedInstance;
	}

	#endregion

	#region implemented abstract members of AbstractPopup

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);

		var colour = background.color;

		// The background is made fully transparent before the fade, and the fade targets the alpha
		// stored in background.alpha.
		colour.a = 0f;
		background.color = colour;
		colour.a = background.alpha;

		DOTween.To(() => background.color, c => background.color = c, colour, fadeInDuration)
			.Play();

		scaleContainer.localScale = Vector3.zero;
		// The delay equals the fade time, so with a fade of 0.3 and a scale of 0.5, onShown runs
		// about 0.8 seconds after Show.
		_showTween = scaleContainer
			.DOScale(Vector3.one, scaleDuration)
			.SetEase(Ease.OutBack)
			.SetDelay(fadeInDuration)
			.OnComplete(onShown)
			.Play();

		tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
	}

	protected override void onShown()
	{
		// Time is frozen only after the opening finishes, and the close button is only wired from
		// then on, so it cannot be pressed mid-animation.
		Time.timeScale = 0f;

		_contexts.inputAction.CreatePauseGame(true);
		closeButton.onClick.AddListener(onCloseClicked);

		base.onShown();
	}

	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);

		// A popup hidden while it still opens never completes its opening, which would stop time.
		_showTween.Kill();

		closeButton.onClick.RemoveListener(onCloseClicked);
		// Restores the time scale that onShown set to 0 before starting the closing tweens below.
		Time.timeScale = 1f;

		_contexts.inputAction.CreateResumeGame();

		var colour = background.color;
		colour.a = 0f;

		DOTween.To(() => background.color, c => background.color = c, colour, scaleDuration)
			.Play();

		scaleContainer
			.DOScale(Vector3.zero, scaleDuration)
			.SetEase(Ease.InBack)
			.OnComplete(onHidden)
			.Play();
	}

	#endregion

	void onCloseClicked()
	{
		var gameState = _contexts.gameState;

		// At xpLevel 3 or more the popup waits for a forced interstitial before popping; at levels
		// 1 or 2 it pops at once.
		if (gameState.xpLevel.value > 2) {
			adService.ForceShowInterstitial(() => {
				popupService.Pop();
			});

		} else {
			popupService.Pop();
		}
	}

	/// <summary>
	/// Sets the banner colour and text for the given level, both taken from the theme service.
	/// </summary>
	public void SetLevel(int level)
	{
		banner.color = themeService.GetLevelUpBannerColor(level);
		bannerText.text = themeService.GetBannerText(level);
	}

}
