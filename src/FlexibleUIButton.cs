/*
 * Skins a button from the shared skin data and colours it from the current theme. OnSkinUI, run by
 * the base Awake, sets the image type and sprite, makes the image the tint target, adds a click
 * sound, shows or hides the label, then applies the theme and subscribes to later theme changes
 * until destroyed.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[RequireComponent(typeof(Button), typeof(Image))]
public class FlexibleUIButton : FlexibleUI
{
    /// <summary>
    /// Each type picks a fixed pieceColors index in applyTheme: Primary 1, Secondary 0, Third 5,
    /// Fourth 7, Fifth 2, Sixth 8, Seventh 4.
    /// </summary>
    public enum ButtonType
    {
        Primary,
        Secondary,
        Third,
        Fourth,
        Fifth,
        Sixth,
        Seventh
    }
    
    public ButtonType buttonType;
    public bool       hasText;
    public bool       isSmall;
    public bool       is9Grid;
    public Image      buttonImage;
    public Button     button;
    public FlexibleText buttonText;

    static ThemeService themeService => AppServices.themeService;
    static AudioService audioService => GameServices.audioService;
    public Button.ButtonClickedEvent onClick => button.onClick;
    public bool                      interactable { get => button.interactable; set => button.interactable = value; }

    public string text
    {
        // With no label assigned, reading gives null and writing does nothing.
        get => buttonText?.text;
        set { if (buttonText != null) buttonText.text = value; }
    }

    public override void OnSkinUI()
    {
        skinImage();
        skinButton();
        skinText();
        
        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }

    private void skinImage()
    {
        // isSmall and is9Grid are independent, so a small nine-grid button gets the small sprite
        // drawn sliced.
        buttonImage.type   = is9Grid ? Image.Type.Sliced : Image.Type.Simple;
        buttonImage.sprite = isSmall ? skinData.smallButtonSprite : skinData.bigButtonSprite;
    }
    
    private void skinButton()
    {
        button.targetGraphic = buttonImage;
        button.transition    = Selectable.Transition.ColorTint;
        // Each OnSkinUI call adds one more listener; skinData is read when the click happens, so
        // the sound follows whatever skin is assigned then.
        onClick.AddListener(() => audioService.QueueAudio(skinData.buttonSound.Wrap(), 1f));
    }
    
    private void skinText()
    {
        // A missing label is skipped; hasText only toggles an existing one.
        if (buttonText != null) buttonText.gameObject.SetActive(hasText);
    }
    
    void applyTheme(ITheme theme)
    {
        // The highest index used is 8, so the theme's pieceColors needs at least nine entries; a
        // value outside the enum falls back to Primary's index 1.
        switch (buttonType)
        {
            case ButtonType.Primary:
                button.colors = getColorBlock(theme.pieceColors[1]);
                break;
            case ButtonType.Secondary:
                button.colors = getColorBlock(theme.pieceColors[0]);
                break;
            case ButtonType.Third:
                button.colors = getColorBlock(theme.pieceColors[5]);
                break;
            case ButtonType.Fourth:
                button.colors = getColorBlock(theme.pieceColors[7]);
                break;
            case ButtonType.Fifth:
                button.colors = getColorBlock(theme.pieceColors[2]);
                break;
            case ButtonType.Sixth:
                button.colors = getColorBlock(theme.pieceColors[8]);
                break;
            case ButtonType.Seventh:
                button.colors = getColorBlock(theme.pieceColors[4]);
                break;
            default:
                button.colors = getColorBlock(theme.pieceColors[1]);
                break;
        }
    }
    
    void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
    }

    /// <summary>
    /// Normal and highlighted use the colour as is; pressed keeps hue and saturation with value
    /// times 0.9, disabled keeps hue and value with saturation times 0.1. Pure red (h 0, s 1, v 1)
    /// gives pressed (0.9, 0, 0) and disabled (1, 0.9, 0.9).
    /// </summary>
    ColorBlock getColorBlock(Color color)
    {
        Color.RGBToHSV(color, out var hue, out var saturation, out var value);
    
        Color light = Color.HSVToRGB(hue, saturation, value * 0.9f);
        Color dark = Color.HSVToRGB(hue, saturation * 0.1f, value);
        
        ColorBlock colors = new ColorBlock();
        colors.normalColor      = color;
        colors.pressedColor     = light;
        colors.highlightedColor = color;
        colors.disabledColor    = dark;
        colors.colorMultiplier          = 1f;
        // A zero fade swaps tints instantly between states.
        colors.fadeDuration     = 0f;

        return colors;
    }
}
