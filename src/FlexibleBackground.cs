/*
 * Makes the attached image a sliced background using the skin's sprite, then colours it with the
 * current theme's camera colour at this component's alpha, and follows theme changes until
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class FlexibleBackground : FlexibleUI
{
    static ThemeService themeService => AppServices.themeService;
    
    public Image  backgroundImage;
    public float  alpha = 0.9f;
    public Color  color { get => backgroundImage.color; set => backgroundImage.color = value; }
   
    public override void OnSkinUI()
    {
        backgroundImage.type   = Image.Type.Sliced;
        backgroundImage.sprite = skinData.backgroundSprite;
        backgroundImage.color  = skinData.backgroundColor;

        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }
    
    void applyTheme(ITheme theme)
    {
        var newColor = theme.camColor;
        // The theme colour's own alpha is replaced, so with the default 0.9 the background stays
        // slightly see-through under every theme.
        newColor.a = alpha;
        backgroundImage.color = newColor;
    }
    
    void OnDestroy()
    {
        // The theme service is static, so without this removal its event would keep calling into
        // this destroyed component.
        themeService.OnThemeChanged -= applyTheme;
    }
}
