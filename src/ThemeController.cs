/*
 * Colours the camera background, frame, column indicator, UI and finger sprites from the current
 * theme at Start and on each theme change. It unsubscribes on destroy so the service stops calling
 * this component.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class ThemeController : MonoBehaviour {

    public Camera cam;
    public SpriteRenderer frame;
    public SpriteRenderer columnIndicator;
    public SpriteRenderer[] uiSprites;
    public SpriteRenderer[] fingerSprites;

    static ThemeService themeService { get { return AppServices.themeService; } }

    void Start() {
        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }

    void OnDestroy() {
        themeService.OnThemeChanged -= applyTheme;
    }

    void applyTheme(ITheme theme) {
        cam.backgroundColor = theme.camColor;
        frame.color = theme.frame;
        columnIndicator.color = theme.columnIndicatorColor;
        foreach (var sprite in uiSprites) {
            sprite.color = theme.uiTextColor;
        }
        foreach (var sprite in fingerSprites) {
            sprite.color = theme.fingerColor;
        }
    }
}
