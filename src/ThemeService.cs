/*
 * Keeps themes by name and stores the current name in user data. The constructor falls back to the
 * first theme when the stored name is empty or unknown. SetTheme saves the name and raises
 * OnThemeChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ThemeService {

    readonly UserDataService _userDataService;
    readonly Dictionary<string, ITheme> _themes;
    string _currentTheme;

    public ITheme currentTheme { get { return _themes[_currentTheme]; } }
    public event Action<ITheme> OnThemeChanged;

    public ThemeService(ITheme[] themes, UserDataService userDataService) {
        // Two themes with the same name make ToDictionary throw.
        _themes = themes.ToDictionary(t => t.name);
        _userDataService = userDataService;

        var themeName = userDataService.themeName;
        if (string.IsNullOrEmpty(themeName) || !_themes.ContainsKey(themeName)) {
            themeName = userDataService.themeName = themes[0].name;
        }

        SetTheme(themeName);
    }

    /// <summary>
    /// The name must be a theme key, or currentTheme throws on its next read.
    /// </summary>
    public void SetTheme(string name) {
        _userDataService.themeName = name;
        _currentTheme = name;

        if (OnThemeChanged == null) {
            return;
        }

        OnThemeChanged(_themes[name]);
    }

    public Color GetLevelUpBannerColor(int level) {
        var colors = currentTheme.levelUpBannerColors;
        // Level 1 takes the first entry; with 3 colours, level 5 wraps to index 1.
        return colors[(level - 1) % colors.Length];
    }

    public string GetBannerText(int level) {
        var bannerTexts = currentTheme.bannerTexts;
        return bannerTexts[(level - 1) % bannerTexts.Length];
    }
}
