/*
 * Kills tweens on the view's transform, snaps its scale to startValue and tweens to endValue,
 * returning the tween duration.
 */
using DG.Tweening;
using UnityEngine;

public class ScaleViewEffect : MonoBehaviour, IViewEffect
{
    public Vector3 startValue;
    public Vector3 endValue;
    public float   duration;

    public float Run(GameObject view)
    {
        DOTween.Kill(view.transform);
        view.transform.localScale = startValue;
        view.transform.DOScale(endValue, duration);
        return duration;
    }
}
