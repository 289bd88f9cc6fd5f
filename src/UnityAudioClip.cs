/*
 * Wraps Unity AudioClips as IAudioClip, caching one wrapper per clip in a static dictionary. The
 * same clip therefore always yields the same wrapper object, which AudioService's per-pass
 * duplicate check relies on.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnityAudioClip : IAudioClip
{
    readonly static Dictionary<AudioClip, UnityAudioClip> _cache = new Dictionary<AudioClip, UnityAudioClip>();
    public AudioClip audioClip { get; }

    UnityAudioClip(AudioClip audioClip)
    {
        this.audioClip = audioClip;
    }

    public static UnityAudioClip Wrap(AudioClip audioClip)
    {
        UnityAudioClip result;
        // The wrapper is created and cached only on the first request for a given clip.
        if (!_cache.TryGetValue(audioClip, out result))
        {
            result = new UnityAudioClip(audioClip);
            _cache.Add(audioClip, result);
        }

        return result;
    }
}

public static class UnityAudioClipExtension
{
    public static UnityAudioClip Wrap(this AudioClip audioClip)
    {
        return UnityAudioClip.Wrap(audioClip);
    }
}
