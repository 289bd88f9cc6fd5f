/*
 * Sets the UI text font from the skin and, unless ignoreTheme is set, colours it with the theme's
 * UI text colour and follows theme changes. DisableTheme and OnDestroy both unsubscribe from the
 * theme service.
 */
using UnityEngine;
using TMPro;

[RequireComponent(typeof(TextMeshProUGUI))]
public class FlexibleText : FlexibleUI
{
    static ThemeService themeService => AppServices.themeService;
    
    public TextMeshProUGUI textMesh;
    public bool ignoreTheme;
    public string text { get => textMesh.text; set => textMesh.text = value; }
    public Color color { get => textMesh.color; set => textMesh.color = value; }

    public override void OnSkinUI()
    {
        textMesh.font = skinData.font;
      
        if (!ignoreTheme)
        {
            applyTheme(themeService.currentTheme);
            themeService.OnThemeChanged += applyTheme;
        }
    }
    
    void applyTheme(ITheme theme)
    {
        color = theme.uiTextColor;
    }

    /// <summary>
    /// Later theme changes then leave the colour alone, but the colour already applied stays until
    /// something sets color.
    /// </summary>
    public void DisableTheme()
    {
        themeService.OnThemeChanged -= applyTheme;
    }
    
    void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
    }
}
