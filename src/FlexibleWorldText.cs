/*
 * World-space TextMeshPro version of the flexible text: it takes the skin's font, always uses the
 * theme's UI text colour and follows theme changes until destroyed. It also exposes the mesh's
 * sortingOrder so callers can layer it among other renderers.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

[RequireComponent(typeof(TextMeshPro))]
public class FlexibleWorldText : FlexibleUI
{
    static ThemeService themeService => AppServices.themeService;
    
    public TextMeshPro textMesh;
    public string text { get => textMesh.text; set => textMesh.text = value; }
    public Color color { get => textMesh.color; set => textMesh.color = value; }
    public int sortingOrder { get => textMesh.sortingOrder; set => textMesh.sortingOrder = value; }

    public override void OnSkinUI()
    {
        textMesh.font = skinData.font;
        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }
    
    void applyTheme(ITheme theme)
    {
        color = theme.uiTextColor;
    }
    
    void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
    }
}
