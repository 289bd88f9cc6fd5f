/*
 * Toggle that moves a knob between onPos and offPos and recolors its background. SetEnabled acts
 * only when the state changes. With Time.timeScale at 0 the change is applied instantly; otherwise
 * DOTween animates it over switchDuration.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Switch : MonoBehaviour {
    public Transform knob;
    public Image background;
    public int onPos;
    public int offPos;
    public Color onColor;
    public Color offColor;
    public float switchDuration;

    bool _isEnabled;

    /// <summary>
    /// The knob starts off, matching _isEnabled's default, so a first SetEnabled(false) does
    /// nothing. The background color is not set here.
    /// </summary>
    void Awake()
    {
        knob.localPosition = new Vector3(offPos, 0, 0);
    }

    public void SetEnabled(bool isEnabled) {
        if (isEnabled != _isEnabled) {
            _isEnabled = isEnabled;
            updateState();
        }
    }

    void updateState()
    {
        if (Time.timeScale == 0)
        {
            var knobPosition = knob.localPosition;
            knobPosition.x = _isEnabled ? onPos : offPos;
            knob.localPosition = knobPosition;

            background.color = _isEnabled ? onColor : offColor;
        }
        else
        {
            knob.DOLocalMoveX(_isEnabled ? onPos : offPos, switchDuration).Play();
            background.DOColor(_isEnabled ? onColor : offColor, switchDuration).Play();
        }
    }
}
