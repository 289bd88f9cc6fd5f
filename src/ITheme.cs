/*
 * Read-only theme tagged with a Config attribute at RewardHunter/Theme, giving a name, colors for
 * boosts, info panels, bombs, frame, camera, progress bar, column indicator, UI text and finger,
 * plus arrays of piece, score-text and banner colors and banner texts.
 */
using GameKit;
using UnityEngine;

[Config("RewardHunter/Theme")]
public interface ITheme {
	Color boostColor { get; }
	Color boostButtonCooldownColor { get; }
	Color boostButtonLockColor { get; }
	Color infoBackgroundImageColor { get; }
	Color infoBackgroundImageColorInverted { get; }
	Color infoCloseImageColor { get; }
	Color infoCloseImageColorInverted { get; }
	Color infoTextColor { get; }
	Color infoTextColorInverted { get; }

	Color bombColor { get; }
	Color bombRingColor { get; }
		
	string name { get; }
	Color[] pieceColors { get; }
	Color[] scoreTextColors { get; }
	Color[] levelUpBannerColors { get; }
	string[] bannerTexts { get; }
	Color frame { get; }
	Color camColor { get; }
	Color progressBackground { get; }
	Color progressFill { get; }
	Color columnIndicatorColor { get; }
	Color uiTextColor { get; }
	Color fingerColor { get; }
}
