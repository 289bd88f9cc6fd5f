/*
 * Makes a boost info panel blink while it is enabled: the background, close icon and text each
 * loop forever between their theme color and its inverted color. Theme colors are cached on Start
 * and on each theme change. Every restart first kills the running tweens and restores the base
 * colors.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BoostInfo : MonoBehaviour
{
    public Image backgroundImage;
    public Image closeImage;
    public FlexibleText text;

    public float swapInterval;

    static ThemeService themeService { get { return AppServices.themeService; } }

    Color _backgroundImageColor;
    Color _backgroundImageColorInverted;
    Color _closeImageColor;
    Color _closeImageColorInverted;
    Color _textColor;
    Color _textColorInverted;

    Tween _backgroundTween;
    Tween _textTween;
    Tween _closeImageTween;

    void OnEnable()
    {
        startBlinking();
    }

    void OnDisable()
    {
        reset();
    }

    void Start()
    {
        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }

    void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
    }

    void applyTheme(ITheme currentTheme)
    {
        _backgroundImageColor = currentTheme.infoBackgroundImageColor;
        _backgroundImageColorInverted = currentTheme.infoBackgroundImageColorInverted;
        _closeImageColor = currentTheme.infoCloseImageColor;
        _closeImageColorInverted = currentTheme.infoCloseImageColorInverted;
        _textColor = currentTheme.infoTextColor;
        _textColorInverted = currentTheme.infoTextColorInverted;

        // OnEnable runs before Start, so the first blink starts from unset colors; restarting here
        // swaps in the theme colors.
        if (isActiveAndEnabled)
        {
            startBlinking();
        }
    }

    void startBlinking()
    {
        // DOColor tweens start from the current color, so resetting first keeps each loop between
        // the base and inverted colors.
        reset();

        // Yoyo with -1 loops plays 0.8 s toward the inverted color and 0.8 s back, without end.
        var duration = 0.8f;

        _backgroundTween = backgroundImage
            .DOColor(_backgroundImageColorInverted, duration)
            .SetLoops(-1, LoopType.Yoyo)
            .SetEase(Ease.InOutExpo)
            .Play();
        _textTween = DOTween.To(() => text.color, c => text.color = c, _textColorInverted, duration)
            .SetLoops(-1, LoopType.Yoyo)
            .SetEase(Ease.InOutExpo)
            .Play();
        _closeImageTween = closeImage
            .DOColor(_closeImageColorInverted, duration)
            .SetLoops(-1, LoopType.Yoyo)
            .SetEase(Ease.InOutExpo)
            .Play();
    }

    void reset()
    {
        _backgroundTween?.Kill();
        _textTween?.Kill();
        _closeImageTween?.Kill();

        backgroundImage.color = _backgroundImageColor;
        text.color = _textColor;
        closeImage.color = _closeImageColor;
    }
}
