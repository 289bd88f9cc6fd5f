/*
 * Shows a floating "NX" label for cascades of two or more. It listens for cascades through a
 * game-state entity that it creates in Awake and destroys in OnDestroy. Each show kills the
 * previous tweens and grows the label from zero scale over the duration. The label stays opaque
 * for the first 70% of that time and fades over the last 30%, so a duration of 1 holds for 0.7 s
 * and fades for 0.3 s.
 */
using DG.Tweening;
using UnityEngine;

public class CascadeView : MonoBehaviour, ICascadeListener
{
    public FlexibleWorldText cascadeLabel;
    public float duration;
    private Sequence _colorTween;
    private Tweener _scaleTween;
    private GameStateEntity _listener;

    void Awake()
    {
        _listener = Contexts.sharedInstance.gameState.CreateEntity();
        _listener.AddCascadeListener(this);

        cascadeLabel.gameObject.SetActive(false);
        // Puts the label in front of other renderers in its sorting layer.
        cascadeLabel.sortingOrder = 9999;
    }

    void OnDestroy()
    {
        _listener.Destroy();
    }

    public void OnCascade(GameStateEntity entity, int value)
    {
        // Values of 1 or less show nothing, so the label only appears from 2X up.
        if (value > 1)
        {
            cascadeLabel.text = value + "X";
            show(duration, 1);
        }
    }

    void show(float d, float scale)
    {
        cascadeLabel.gameObject.SetActive(true);

        _colorTween?.Kill();
        _scaleTween?.Kill();

        // A fade cut off by the kill above is undone, so the label starts opaque.
        var color = cascadeLabel.color;
        color.a = 1;
        cascadeLabel.color = color;
        color.a = 0;

        _colorTween = DOTween.Sequence()
            .AppendInterval(d * .7f)
            .Append(DOTween.To(() => cascadeLabel.color, c => cascadeLabel.color = c, color, d * .3f))
            .Play();

        cascadeLabel.transform.localScale = Vector3.zero;

        // The scale tween's completion ends the show: it restores full alpha and hides the label,
        // ready for the next call.
        _scaleTween = cascadeLabel.transform
            .DOScale(scale, d)
            .OnComplete(() =>
            {
                color.a = 1;
                cascadeLabel.color = color;
                cascadeLabel.gameObject.SetActive(false);
                _colorTween = null;
            })
            .Play();
    }
}
