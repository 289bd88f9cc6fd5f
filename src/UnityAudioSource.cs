/*
 * Adapts a Unity AudioSource to IAudioSource by forwarding each member to it.
 */
using UnityEngine;

public class UnityAudioSource : IAudioSource
{
    readonly AudioSource _audioSource;

    public UnityAudioSource(AudioSource audioSource)
    {
        _audioSource = audioSource;
    }

    public bool mute
    {
        get { return _audioSource.mute; }
        set { _audioSource.mute = value; }
    }

    public float pitch
    {
        get { return _audioSource.pitch; }
        set { _audioSource.pitch = value; }
    }

    public void Play()
    {
        _audioSource.Play();
    }

    public void Stop()
    {
        _audioSource.Stop();
    }

    public void PlayOneShot(IAudioClip audioClip, float volume)
    {
        // The cast requires a clip wrapped by UnityAudioClip; any other IAudioClip throws
        // InvalidCastException.
        var clip = ((UnityAudioClip)audioClip).audioClip;
        _audioSource.PlayOneShot(clip, volume);
    }

    public void PlayScheduled(double time)
    {
        _audioSource.PlayScheduled(time);
    }
}
