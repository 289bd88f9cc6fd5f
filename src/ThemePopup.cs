/*
 * Lets the player pick a theme. Every ThemePreview child gets the checked radio sprite if its
 * theme is the current one, and the unchecked sprite otherwise. This is redone whenever the theme
 * service reports a change, so selecting a preview updates all radios. The close button pops the
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemePopup : AbstractPopup {

	public FlexibleUIButton closeButton;
	public Sprite radioChecked;
	public Sprite radioUnchecked;

	#region implemented abstract members of AbstractPopup

	public override string id { get { return "Themes"; } }

	#endregion

	static ThemeService themeService { get { return AppServices.themeService; } }

	#region Controller

	public override void Awake()
	{
		base.Awake();

		applyTheme(themeService.currentTheme);
		// Applying once before subscribing sets the radios correctly even if no change event ever
		// fires.
		themeService.OnThemeChanged += applyTheme;
	}

	void OnDestroy()
	{
		themeService.OnThemeChanged -= applyTheme;
	}

	void applyTheme(ITheme theme)
	{
		// Passing true includes inactive children, so previews are updated even while the popup or
		// parts of it are hidden.
		foreach (var preview in GetComponentsInChildren<ThemePreview>(true)) {
			preview.radio.sprite = preview.theme == theme ? radioChecked : radioUnchecked;
		}
	}

	#endregion

	#region Show

	public override void Show(System.Action onShowComplete)
	{
		base.Show(onShowComplete);

		onShown();
	}

	protected override void onShown()
	{
		// The close handler is attached only while the popup is shown and is removed in Hide.
		closeButton.onClick.AddListener(onCloseClicked);

		base.onShown();
	}

	public override void Hide(System.Action onHideComplete)
	{
		base.Hide(onHideComplete);

		closeButton.onClick.RemoveListener(onCloseClicked);

		onHidden();
	}

	#endregion

	#region Callbacks

	static void onCloseClicked()
	{
		popupService.Pop();
	}

	#endregion

}
