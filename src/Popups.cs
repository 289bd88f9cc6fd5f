/*
 * String ids for popups such as MainMenu, Continue, Settings and Rate; IPopup exposes a string id.
 */
using UnityEngine;

public static class Popups {
	public const string MAIN_MENU	= "MainMenu";
	public const string CONTINUE	= "Continue";
	public const string AD_UNAVAILABLE = "AdUnavailable";
	public const string AD_ERROR	= "AdError";
	public const string SETTINGS	= "Settings";
	public const string THEMES		= "Themes";
	public const string TUTORIAL	= "Tutorial";
	public const string LEVEL_UP    = "LevelUp";
	public const string RATE		= "Rate";
}
