/*
 * Fills one theme preview with that theme's background, frame and text colours and ten
 * piece-colour swatches. Its select button asks the theme service to switch to the theme by name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// With this attribute Awake also runs in the editor, so swatches show the configured theme colours
/// while editing.
/// </summary>
[ExecuteInEditMode]
public class ThemePreview : MonoBehaviour {

    public Button selectButton;
    public UnityThemeConfig theme;
	public Image background;
	public Image frame;
	public Image radio;
    public Image colorPreview0;
    public Image colorPreview1;
    public Image colorPreview2;
    public Image colorPreview3;
    public Image colorPreview4;
    public Image colorPreview5;
    public Image colorPreview6;
    public Image colorPreview7;
    public Image colorPreview8;
    public Image colorPreview9;

	static ThemeService themeService { get { return AppServices.themeService; } }

	#region Controller

	void Awake()
	{
		previewTheme();
	}

	void Start()
    {
        selectButton.onClick.AddListener(applyTheme);
    }

    #endregion

    void previewTheme()
	{
		background.color = theme.camColor;
		frame.color = theme.frame;
		radio.color = theme.uiTextColor;
        // pieceColors needs at least ten entries; with fewer, indexing throws before the remaining
        // swatches are set.
        colorPreview0.color = theme.pieceColors[0];
        colorPreview1.color = theme.pieceColors[1];
        colorPreview2.color = theme.pieceColors[2];
        colorPreview3.color = theme.pieceColors[3];
        colorPreview4.color = theme.pieceColors[4];
        colorPreview5.color = theme.pieceColors[5];
        colorPreview6.color = theme.pieceColors[6];
        colorPreview7.color = theme.pieceColors[7];
        colorPreview8.color = theme.pieceColors[8];
        colorPreview9.color = theme.pieceColors[9];

	}

    #region Callbacks

    void applyTheme()
    {
        // The theme is selected by the config's name, so the service must know a theme under that
        // same name.
        themeService.SetTheme(theme.name);
    }

    #endregion
}
