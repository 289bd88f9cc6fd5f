/*
 * Drives the settings panel: sound and vibration toggles stored in user data, a link to the themes
 * popup, restore purchases, rating and the no-ads purchase. Show refreshes the switches and the
 * no-ads button from stored values each time it opens. onShown attaches the button handlers and
 * Hide detaches them. The purchase event is handled for the popup's whole lifetime, so the no-ads
 * button reacts to a purchase even when the popup is not on screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SettingsPopup : AbstractPopup {

	public FlexibleUIButton themeButton;
	public FlexibleUIButton soundButton;
	public Switch soundSwitch;
	public FlexibleUIButton vibrationButton;
	public Switch vibrationSwitch;
	public FlexibleUIButton restorePurchasesButton;
	public FlexibleUIButton rateButton;
	public FlexibleUIButton noAdsButton;
	public FlexibleUIButton closeButton;

	static IAPService iapService { get { return AppServices.iapService; } }
	static UserDataService userDataService { get { return AppServices.userDataService; } }
	static TrackingService trackingService { get { return AppServices.trackingService; } }
	static ConfigService configService { get { return AppServices.configService; } }
	static AudioService audioService { get { return GameServices.audioService; } }

	#region implemented abstract members of AbstractPopup

	public override string id { get { return "Settings"; } }

	#endregion

	#region implemented abstract members of MonoBehaviour

	public override void Awake()
	{
		base.Awake();

		iapService.OnPurchase += onPurchase;
	}

	void OnDestroy()
	{
		iapService.OnPurchase -= onPurchase;
	}

	#endregion

	#region implemented abstract members of AbstractPopup

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);

		// Refreshing on every Show keeps the switches matching the stored values, even if they
		// changed while the popup was closed.
		updateSoundButton();
		updateVibrationButton();

		// The no-ads button is hidden once the user already owns no-ads.
		noAdsButton.gameObject.SetActive(!userDataService.noAds);

		onShown();
	}

	protected override void onShown()
	{
		// Handlers are attached only after showing and are removed in Hide, so each one stays
		// registered once.
		themeButton.onClick.AddListener(onThemeButtonClicked);
		soundButton.onClick.AddListener(onSoundButtonClicked);
		vibrationButton.onClick.AddListener(onVibrationButtonClicked);
		restorePurchasesButton.onClick.AddListener(onRestorePurchasesButtonClicked);
		rateButton.onClick.AddListener(onRateButtonClicked);
		noAdsButton.onClick.AddListener(onRemoveAdsButtonClicked);
		closeButton.onClick.AddListener(onCloseButtonClicked);

		base.onShown();
	}

	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);

		themeButton.onClick.RemoveListener(onThemeButtonClicked);
		soundButton.onClick.RemoveListener(onSoundButtonClicked);
		vibrationButton.onClick.RemoveListener(onVibrationButtonClicked);
		restorePurchasesButton.onClick.RemoveListener(onRestorePurchasesButtonClicked);
		rateButton.onClick.RemoveListener(onRateButtonClicked);
		noAdsButton.onClick.RemoveListener(onRemoveAdsButtonClicked);
		closeButton.onClick.RemoveListener(onCloseButtonClicked);

		onHidden();
	}

	#endregion

	#region Callbacks

	void onThemeButtonClicked()
	{
		// Pushes the popup whose id is "Themes", which is the id ThemePopup reports.
		popupService.Push("Themes");
	}

	void onSoundButtonClicked()
	{
        // The stored flag is flipped first, then the audio mute is set to its inverse: sound on
        // means mute off.
        userDataService.sound = !userDataService.sound;
		
		audioService.mute = !userDataService.sound;

		updateSoundButton();
	}

	void onVibrationButtonClicked()
	{
		// Vibration is only flipped in user data here; no service is told directly.
		userDataService.vibration = !userDataService.vibration;

		updateVibrationButton();
	}

	void onRestorePurchasesButtonClicked()
	{
		iapService.RestorePurchases();
	}

	void onRateButtonClicked()
	{
		AppRating.Rate();
	}

	void onRemoveAdsButtonClicked()
	{
		iapService.BuyProduct(NoAdsIAPProduct.productId);
	}

	void onCloseButtonClicked()
	{
		popupService.Pop();
	}

	void updateSoundButton()
	{
		soundSwitch.SetEnabled(userDataService.sound);
	}

	void updateVibrationButton()
	{
		vibrationSwitch.SetEnabled(userDataService.vibration);
	}

	void onPurchase(IIAPProduct product, bool success)
	{
		if (product is NoAdsIAPProduct) {
			// A successful purchase hides the no-ads button, and a failed one keeps it visible.
			noAdsButton.gameObject.SetActive(!success);
		}
	}

	#endregion

}
