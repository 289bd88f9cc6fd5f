/*
 * Drives the main menu. When the app reports it is initialized, the menu is pushed if the tutorial
 * is complete, or play starts straight away. It is also pushed on a non-silent pause during a
 * round while no ad is showing and the menu is not already active. Play either resumes a paused
 * game after an interstitial or pops and cleans up the previous round. The no-ads button follows
 * the stored no-ads flag and purchase results. Listener entities and the purchase subscription
 * live from Awake to OnDestroy.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class MainMenuPopup : AbstractPopup, IInitializedListener, IGamePausedListener {

	public Transform logo;

	public FlexibleUIButton playButton;
	public FlexibleUIButton settingsButton;
	public FlexibleUIButton noAdsButton;
	public Button xpromoButton;

	Contexts _contexts;
	AppEntity _appListener;
	GameStateEntity _gameStateListener;

	static IAPService iapService { get { return AppServices.iapService; } }
	static UserDataService userDataService { get { return AppServices.userDataService; } }
	static AdService adService { get { return AppServices.adService; } }
	static ConfigService configService { get { return AppServices.configService; } }
	static TrackingService trackingService { get { return AppServices.trackingService; } }

	#region implemented abstract members of AbstractPopup

	public override string id { get { return "MainMenu"; } }

	#endregion

	#region implemented abstract members of MonoBehaviour

	public override void Awake() 
	{
		base.Awake();

		_contexts = Contexts.sharedInstance;

		_appListener = _contexts.app.CreateEntity();
		_appListener.AddInitializedListener(this);

		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddGamePausedListener(this);

		// Subscribing in Awake rather than Show keeps the no-ads button up to date even when a
		// purchase completes while the menu is hidden.
		iapService.OnPurchase += onPurchase;
	}

	void OnDestroy()
	{
		_appListener.Destroy();
		_gameStateListener.Destroy();
		iapService.OnPurchase -= onPurchase;
	}

	#endregion

	#region IInitializedListener

	public void OnInitialized(AppEntity entity) 
	{
		if (userDataService.tutorialComplete) {
			popupService.Push(id);
		
		} else {
			// Without a completed tutorial the menu is never pushed, and the play path runs
			// directly.
			onPlayClicked();
		}
	}

	#endregion

	#region implemented abstract members of AbstractPopup

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);

		// The no-ads button is hidden once the user already owns no-ads.
		noAdsButton.gameObject.SetActive(!userDataService.noAds);

		onShown();
	}

	protected override void onShown()
	{
		// Handlers are attached here and detached in Hide, keeping them balanced across repeated
		// shows.
		playButton.onClick.AddListener(onPlayClicked);
		settingsButton.onClick.AddListener(onSettingsClicked);
		noAdsButton.onClick.AddListener(onRemoveAdsButtonClicked);
		xpromoButton.onClick.AddListener(onXpromoClicked);

		base.onShown();
	}

	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);

		playButton.onClick.RemoveListener(onPlayClicked);
		settingsButton.onClick.RemoveListener(onSettingsClicked);
		noAdsButton.onClick.RemoveListener(onRemoveAdsButtonClicked);
		xpromoButton.onClick.RemoveListener(onXpromoClicked);

		onHidden();
	}

	#endregion

	#region Callbacks

	void onPlayClicked()
	{
		// A paused game means a round is in progress, so play resumes it after an interstitial;
		// otherwise the previous round is cleaned up for a fresh start.
		if (_contexts.gameState.hasGamePaused) {
			adService.ShowInterstitial(() => {
				// The resume action is created inside the callback passed to Pop, not before the
				// pop is requested.
				popupService.Pop(() => {
					_contexts.inputAction.CreateResumeGame();
				});
			});
			
		} else {
			popupService.Pop(() => {
				_contexts.inputAction.CreateCleanupPreviousRound();
			});
		}
	}

	void onSettingsClicked()
	{
		popupService.Push("Settings");
	}

	void onRemoveAdsButtonClicked()
	{
		iapService.BuyProduct(NoAdsIAPProduct.productId);
	}

	void onXpromoClicked()
	{
		XPromo.Open();
	}
		
	void show()
	{
		// The menu is pushed only from the interstitial's callback.
		adService.ShowInterstitial(() => {
			popupService.Push(id);
		});
	}

	#endregion

	#region IGamePausedListener

	public void OnGamePaused(GameStateEntity entity, bool silent)  
	{
		// The activeSelf check keeps a second pause from pushing the menu while it is already
		// showing.
		if (!silent && _contexts.gameState.isRoundStarted && !_contexts.gameState.isShowingAd && !gameObject.activeSelf) {
			popupService.Push(id);
		}
	}

	#endregion

	void onPurchase(IIAPProduct product, bool success)
	{
		if (product is NoAdsIAPProduct) {
			// A successful purchase hides the button, and a failed one leaves it visible.
			noAdsButton.gameObject.SetActive(!success);
		}
	}

}
