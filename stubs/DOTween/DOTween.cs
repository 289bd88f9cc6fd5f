// Stand-in for DOTween's static entry point: makes sequences and Color tweens, kills tweens by
// target, and drives every top-level tween from a hidden GameObject whose Update advances them by
// the frame's scaled time. Tweens play on their own from the next update after creation.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static DOTweenUpdater _updater;

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return new Tweener(null, duration, () =>
            {
                var from = getter();
                // Unclamped, so an ease that overshoots (OutBack) overshoots the colour too.
                return t => setter(new Color(from.r + (endValue.r - from.r) * t, from.g + (endValue.g - from.g) * t,
                    from.b + (endValue.b - from.b) * t, from.a + (endValue.a - from.a) * t));
            });
        }

        // Kills the top-level tweens made for this target; returns how many.
        public static int Kill(object target)
        {
            int count = 0;
            if (_updater != null)
            {
                foreach (var tween in _updater.tweens)
                {
                    if (tween.target == target && !tween.isNested && !tween.isKilled && !tween.isComplete)
                    {
                        tween.Kill();
                        count++;
                    }
                }
            }
            return count;
        }

        internal static void Register(Tween tween)
        {
            if (_updater == null)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                _updater = go.AddComponent<DOTweenUpdater>();
            }
            _updater.tweens.Add(tween);
        }
    }

    internal class DOTweenUpdater : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        private void Update()
        {
            // Tweens made during this pass (in callbacks) start on the next frame.
            int count = tweens.Count;
            for (int i = 0; i < count; i++)
            {
                var tween = tweens[i];
                if (!tween.isNested && !tween.isKilled && !tween.isComplete)
                {
                    // As DOTween's safe mode does, a callback that throws is logged and its tween
                    // dropped, so the other tweens go on.
                    try
                    {
                        tween.Advance(Time.deltaTime);
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogException(e);
                        tween.Kill();
                    }
                }
            }
            tweens.RemoveAll(t => t.isNested || t.isKilled || t.isComplete);
        }
    }
}
