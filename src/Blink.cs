using DG.Tweening;
using UnityEngine;

public class Blink : MonoBehaviour
{
    public Renderer    renderer;
    public Color       color;
    public float       intervall;
    public float       duration;
    public Material    initialMaterial;
    Sequence _seq;
    
    void OnEnable()
    {
        blink();
    }

    void OnDisable()
    {
        if (_seq == null) return;
        _seq.Kill();
    }

    /// <summary>
    /// Restarts the sequence so that a new colour takes effect.
    /// </summary>
    public void UpdateColor()
    {
        blink();
    }

    /// <summary>
    /// Kills the running sequence and resets to the initial material, then loops forever: wait,
    /// fade to the colour, then fade back to the initial material's colour.
    /// </summary>
    void blink()
    {
        if (_seq != null) _seq.Kill();
        renderer.material = initialMaterial;
        _seq = DOTween.Sequence()
                      .AppendInterval(intervall)
                      .Append(renderer.material.DOColor(color, duration))
                      .Append(renderer.material.DOColor(initialMaterial.color, duration))
                      .SetLoops(-1);
    }
}
