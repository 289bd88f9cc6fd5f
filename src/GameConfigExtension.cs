/*
 * Looks up the piece and score-text colours for a score in the current theme, cycling through each
 * colour array.
 */
using UnityEngine;

public static class GameConfigExtension
{
    private static ThemeService themeService { get { return AppServices.themeService; } }

    public static Color GetPieceColor(this IGameConfig config, int score)
    {
        // The score must be 1 or more: with 8 colours, score 1 maps to index 0 and score 9 wraps
        // back to 0.
        return themeService.currentTheme.pieceColors[(score - 1) % themeService.currentTheme.pieceColors.Length];
    }

    public static Color GetScoreColor(this IGameConfig config, int score)
    {
        return themeService.currentTheme.scoreTextColors[(score - 1) % themeService.currentTheme.scoreTextColors.Length];
    }
}
