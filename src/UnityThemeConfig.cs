/*
 * Gives ITheme a Unity asset holding colours and texts for one visual theme, created from the
 * editor's Create menu. Unity serializes each private SerializeField member into the asset. Each
 * read-only property returns its matching field unchanged. Single colours cover boosts, info
 * panels, bombs, the frame, the camera, progress bars, the column indicator, UI text and the
 * finger. Arrays hold the per-index piece colours, score text colours, level-up banner colours and
 * banner texts. Array lengths are not checked against one another.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Theme Config")]
public class UnityThemeConfig : ScriptableObject, ITheme {

    /// <summary>
    /// Boost colours: a general colour plus separate button colours for the cooldown state and the
    /// locked state.
    /// </summary>
    [SerializeField] Color          _boostColor;
    [SerializeField] Color          _boostButtonCooldownColor;
    [SerializeField] Color          _boostButtonLockColor;
    /// <summary>
    /// Info panel colours come in normal and inverted pairs for the background image, the close
    /// image and the text, so callers choose one side of each pair.
    /// </summary>
    [SerializeField] Color          _infoBackgroundImageColor;
    [SerializeField] Color          _infoBackgroundImageColorInverted;
    [SerializeField] Color          _infoCloseImageColor;
    [SerializeField] Color          _infoCloseImageColorInverted;
    [SerializeField] Color          _infoTextColor;
    [SerializeField] Color          _infoTextColorInverted;
    [SerializeField] Color          _bombColor;
    [SerializeField] Color          _bombRingColor;
    /// <summary>
    /// Theme name stored as a serialized string, separate from the asset's own object name.
    /// </summary>
    [SerializeField] string         _name;
    /// <summary>
    /// Colour and text tables indexed by callers; an index past the array's length throws, since
    /// nothing here clamps or wraps it.
    /// </summary>
    [SerializeField] Color[]        _pieceColors;
    [SerializeField] Color[]        _scoreTextColors;
    [SerializeField] Color[]        _levelUpBannerColors;
    [SerializeField] string[]       _bannerTexts;
    /// <summary>
    /// Scene-wide colours for the frame, the camera and the two parts of the progress bar.
    /// </summary>
    [SerializeField] Color          _frame;
    [SerializeField] Color          _camColor;
    [SerializeField] Color          _progressBackground;
    [SerializeField] Color          _progressFill;
    [SerializeField] Color          _columnIndicatorColor;

    /// <summary>
    /// UI text and finger colours, kept as a separate group after the scene-wide colours.
    /// </summary>
    [SerializeField] Color          _uiTextColor;
    [SerializeField] Color          _fingerColor;

    /// <summary>
    /// Each property returns its field unchanged, so Inspector edits show up on the next read.
    /// </summary>
    public Color boostColor                             { get { return _boostColor;                             } }
    public Color boostButtonCooldownColor               { get { return _boostButtonCooldownColor;               } }
    public Color boostButtonLockColor                   { get { return _boostButtonLockColor;                   } }
    public Color infoBackgroundImageColor               { get { return _infoBackgroundImageColor;               } }
    public Color infoBackgroundImageColorInverted       { get { return _infoBackgroundImageColorInverted;       } }
    public Color infoCloseImageColor                    { get { return _infoCloseImageColor;                    } }
    public Color infoCloseImageColorInverted            { get { return _infoCloseImageColorInverted;            } }
    public Color infoTextColor                          { get { return _infoTextColor;                          } }
    public Color infoTextColorInverted                  { get { return _infoTextColorInverted;                  } }
    public Color bombColor                              { get { return _bombColor;                              } }
    public Color bombRingColor                          { get { return _bombRingColor;                          } }
    /// <summary>
    /// Declaring name here hides UnityEngine.Object.name. Callers going through ITheme or
    /// UnityThemeConfig get _name, while code holding the asset as a UnityEngine.Object still gets
    /// the asset's object name.
    /// </summary>
    public string name                                  { get { return _name;                                   } }
    /// <summary>
    /// Color[] and string[] properties return the asset's own arrays, so changing an element
    /// changes it for all readers.
    /// </summary>
    public Color[] pieceColors                          { get { return _pieceColors;                            } }
    public Color[] scoreTextColors                      { get { return _scoreTextColors;                        } }
    public Color[] levelUpBannerColors                  { get { return _levelUpBannerColors;                    } }
    public string[] bannerTexts                         { get { return _bannerTexts;                            } }
    public Color frame                                  { get { return _frame;                                  } }
    public Color camColor                               { get { return _camColor;                               } }
    public Color progressBackground                     { get { return _progressBackground;                     } }
    public Color progressFill                           { get { return _progressFill;                           } }
    public Color columnIndicatorColor                   { get { return _columnIndicatorColor;                   } }
    public Color uiTextColor                            { get { return _uiTextColor;                            } }
    public Color fingerColor                            { get { return _fingerColor;                            } }
}
