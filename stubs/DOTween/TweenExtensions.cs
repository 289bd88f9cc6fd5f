// Stand-in for DOTween's extension methods: the shortcuts on Transform, Camera, Material and
// UI Image, the chained settings (ease, loops, delay, OnComplete) and Play/Kill.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.localScale;
                return t => target.localScale = lerp(from, endValue, t);
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.localPosition;
                return t => target.localPosition = lerp(from, endValue, t);
            });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.localPosition.x;
                return t =>
                {
                    var position = target.localPosition;
                    position.x = from + (endValue - from) * t;
                    target.localPosition = position;
                };
            });
        }

        // Swings the scale towards `punch` and back `vibrato` times, fading out to the start
        // scale; the swings past the start reach `elasticity` of the punch.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.localScale;
                return t =>
                {
                    float swing = MathF.Sin(t * MathF.PI * Math.Max(vibrato, 1));
                    float k = (swing < 0 ? swing * elasticity : swing) * (1 - t);
                    target.localScale = lerp(from, from + punch, k);
                };
            });
        }

        // Moves the camera to `vibrato` offsets of fading size around its local position
        // (directions step by the golden angle), ending where it started.
        public static Tweener DOShakePosition(this Camera target, float duration, float strength, int vibrato)
        {
            return new Tweener(target, duration, () =>
            {
                var transform = target.transform;
                var from = transform.localPosition;
                return t =>
                {
                    if (t >= 1)
                    {
                        transform.localPosition = from;
                        return;
                    }
                    float angle = (int)(t * Math.Max(vibrato, 1)) * 2.39996f;
                    float size = strength * (1 - t);
                    transform.localPosition = new Vector3(from.x + MathF.Cos(angle) * size, from.y + MathF.Sin(angle) * size, from.z);
                };
            });
        }

        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            return withTarget(target, DOTween.To(() => target.color, c => target.color = c, endValue, duration));
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return withTarget(target, DOTween.To(() => target.color, c => target.color = c, endValue, duration));
        }

        public static int DOKill(this Component target)
        {
            return DOTween.Kill(target);
        }

        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        // -1 loops forever.
        public static T SetLoops<T>(this T tween, int loops) where T : Tween
        {
            tween.loops = loops;
            return tween;
        }

        public static T SetLoops<T>(this T tween, int loops, LoopType loopType) where T : Tween
        {
            tween.loops = loops;
            tween.loopType = loopType;
            return tween;
        }

        public static T SetDelay<T>(this T tween, float delay) where T : Tween
        {
            tween.delay = delay;
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        // Tweens play on their own from creation, so this only hands the tween back.
        public static T Play<T>(this T tween) where T : Tween
        {
            return tween;
        }

        // A killed tween stops where it is and never fires OnComplete, unless `complete` first
        // jumps it to its end.
        public static void Kill(this Tween tween, bool complete = false)
        {
            if (tween.isKilled)
            {
                return;
            }
            // Infinite loops have no end to jump to.
            if (complete && tween.loopCount >= 0 && !tween.isComplete)
            {
                tween.Goto(tween.duration * tween.loopCount);
            }
            tween.isKilled = true;
        }

        // Unclamped, so an ease that overshoots (OutBack) overshoots the vector too.
        private static Vector3 lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        private static Tweener withTarget(object target, Tweener tween)
        {
            tween.target = target;
            return tween;
        }
    }
}
