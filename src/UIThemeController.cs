/*
 * Applies the current theme at Start and after every theme change. Text and plain sprites take the
 * UI text colour; boost icons and labels take the boost colour; cooldown and lock overlays take
 * their button colours; and the lifetime multiplier label takes a fixed piece colour.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class UIThemeController : MonoBehaviour {

    public FlexibleText[] labels;
    public Image[] sprites;
    public FlexibleText lifetimeMultiplierLabel;
    public Image[] boosts;
    public FlexibleText[] boostLabels;
    public Image[] cooldowns;
    public Image[] locks;

    static ThemeService themeService { get { return AppServices.themeService; } }

    void Start() {
        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }

    void OnDestroy() {
        themeService.OnThemeChanged -= applyTheme;
    }

    void applyTheme(ITheme theme) {

        foreach (var lbl in labels) {
            lbl.color = theme.uiTextColor;
        }

        foreach (var sprite in sprites) {
            sprite.color = theme.uiTextColor;
        }

        foreach (var boost in boosts) {
            boost.color = theme.boostColor;
        }

        foreach (var lbl in boostLabels) {
            lbl.color = theme.boostColor;
        }

        foreach (var cooldown in cooldowns) {
            cooldown.color = theme.boostButtonCooldownColor;
        }

        foreach (var _lock in locks) {
            _lock.color = theme.boostButtonLockColor;
        }

        // Index 8 requires at least 9 piece colours, or this throws IndexOutOfRangeException.
        lifetimeMultiplierLabel.color = theme.pieceColors[8];
    }
}
