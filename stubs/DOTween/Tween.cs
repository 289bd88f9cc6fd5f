// Stand-in for DOTween's Tween, Tweener and Sequence: a tween's timing (delay, loops, ease,
// completion, kill), a tweener's interpolation of one value, and a sequence's timeline of nested
// tweens, intervals and callbacks. Top-level tweens are advanced by DOTween's hidden manager.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    // Linear is a sequence's default ease and OutQuad a tweener's, as in DOTween.
    public enum Ease
    {
        Linear,
        OutQuad,
        InOutSine,
        InOutExpo,
        OutBack,
        InBack
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public abstract class Tween
    {
        public TweenCallback onComplete;

        internal object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool isNested;
        internal bool isKilled;
        internal bool isComplete;

        private float _elapsed;

        protected Tween()
        {
            DOTween.Register(this);
        }

        // Infinite loops count as one inside a sequence, as in DOTween.
        internal int loopCount => isNested && loops < 0 ? 1 : loops;

        // The time this tween takes inside a sequence.
        internal float fullDuration => delay + duration * loopCount;

        // Called once a frame by the manager while the tween is top-level and alive.
        internal void Advance(float deltaTime)
        {
            _elapsed += deltaTime;
            if (_elapsed >= delay)
            {
                Goto(_elapsed - delay);
            }
        }

        // Shows the state at a position (seconds after the delay, loops included) and fires
        // OnComplete when the last loop ends. Infinite loops never end.
        internal void Goto(float position)
        {
            bool end = loopCount >= 0 && position >= duration * loopCount;
            int loop;
            float t;
            if (end)
            {
                loop = Math.Max(loopCount - 1, 0);
                t = 1;
            }
            else
            {
                loop = duration > 0 ? (int)(position / duration) : 0;
                t = duration > 0 ? (position - loop * duration) / duration : 1;
            }
            render(loop, loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - t : t);

            if (!end)
            {
                // A sequence that loops rewinds its nested tweens, so they can complete again.
                isComplete = false;
            }
            else if (!isComplete && !isKilled)
            {
                isComplete = true;
                onComplete?.Invoke();
            }
        }

        // Shows loop number `loop` at fraction t of it (already reversed for a Yoyo loop).
        protected abstract void render(int loop, float t);

        internal static float Evaluate(Ease ease, float t)
        {
            const float c1 = 1.70158f;
            const float c3 = c1 + 1;
            switch (ease)
            {
                case Ease.OutQuad:
                    return 1 - (1 - t) * (1 - t);
                case Ease.InOutSine:
                    return -(MathF.Cos(MathF.PI * t) - 1) / 2;
                case Ease.InOutExpo:
                    return t <= 0 || t >= 1 ? MathF.Round(t) : t < .5f ? MathF.Pow(2, 20 * t - 10) / 2 : (2 - MathF.Pow(2, -20 * t + 10)) / 2;
                case Ease.OutBack:
                    return 1 + c3 * MathF.Pow(t - 1, 3) + c1 * MathF.Pow(t - 1, 2);
                case Ease.InBack:
                    return c3 * t * t * t - c1 * t * t;
                default:
                    return t;
            }
        }
    }

    public class Tweener : Tween
    {
        // Reads the start value when the tween first runs and returns the setter of an eased
        // fraction (0 at the start value, 1 at the end value).
        private readonly Func<Action<float>> _startup;
        private Action<float> _apply;

        internal Tweener(object target, float duration, Func<Action<float>> startup)
        {
            this.target = target;
            this.duration = duration;
            ease = Ease.OutQuad;
            _startup = startup;
        }

        protected override void render(int loop, float t)
        {
            if (_apply == null)
            {
                _apply = _startup();
            }
            _apply(Evaluate(ease, t));
        }
    }

    public class Sequence : Tween
    {
        private struct Item
        {
            public float start;
            public Tween tween;
            public TweenCallback callback;
        }

        private readonly System.Collections.Generic.List<Item> _items = new System.Collections.Generic.List<Item>();
        private int _loop;
        // Timeline position last shown in _loop; -1 before the first frame.
        private float _position = -1;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        public Sequence Append(Tween tween)
        {
            tween.isNested = true;
            _items.Add(new Item { start = duration, tween = tween });
            duration += tween.fullDuration;
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            _items.Add(new Item { start = duration, callback = callback });
            return this;
        }

        protected override void render(int loop, float t)
        {
            // Finishes the loops passed since the last frame. Restart jumps back to before the
            // start; Yoyo turns around where it is.
            while (_loop < loop && !isKilled)
            {
                float loopEnd = loopType == LoopType.Yoyo && _loop % 2 == 1 ? 0 : duration;
                play(_position, loopEnd);
                _loop++;
                _position = loopType == LoopType.Yoyo ? loopEnd : -1;
            }
            float to = Evaluate(ease, t) * duration;
            play(_position, to);
            _position = to;
        }

        // Moves the timeline from one position to another: fires the callbacks passed and shows
        // the nested tweens whose time the move touches.
        private void play(float from, float to)
        {
            bool forward = to >= from;
            for (int i = 0; i < _items.Count && !isKilled; i++)
            {
                var item = _items[i];
                if (item.callback != null)
                {
                    if (forward ? from < item.start && item.start <= to : to <= item.start && item.start < from)
                    {
                        item.callback();
                    }
                    continue;
                }
                float start = item.start + item.tween.delay;
                float end = item.start + item.tween.fullDuration;
                if (Math.Max(from, to) >= start && Math.Min(from, to) <= end && !item.tween.isKilled)
                {
                    item.tween.Goto(Math.Clamp(to, start, end) - start);
                }
            }
        }
    }
}
