/*
 * Plays tweens strictly one after another in enqueue order: the busy flag blocks Run until the
 * playing tween's completion callback clears it and starts the next.
 */
using DG.Tweening;
using System.Collections.Generic;

public class AnimationQueue
{
    readonly Queue<Tween> _queue = new Queue<Tween>();
    bool _isPlaying;

    public void Enqueue(Tween tween)
    {
        _queue.Enqueue(tween);
        Run();
    }

    public void Run()
    {
        if (!_isPlaying && _queue.Count > 0)
        {
            _isPlaying = true;

            var tween = _queue.Dequeue();
            tween.onComplete += onComplete;
            tween.Play();
        }
    }

    void onComplete()
    {
        _isPlaying = false;
        Run();
    }
}
