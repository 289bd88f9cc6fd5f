/*
 * Tints the logo box with the theme's camera colour, the same colour ThemeController gives the
 * camera background. It does this at Start and on every theme change, and unsubscribes on destroy.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class TutorialThemeController : MonoBehaviour {
    
    public Image logoBox;

    static ThemeService themeService { get { return AppServices.themeService; } }

    void Start() {
        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }

    void OnDestroy() {
        themeService.OnThemeChanged -= applyTheme;
    }

    void applyTheme(ITheme theme) {
        logoBox.color = theme.camColor;
    }
}
