/// <summary>
/// Wraps an audio player with mute, pitch and immediate, one-shot or scheduled playback.
/// </summary>
public interface IAudioSource
{
    bool mute { get; set; }

    float pitch { get; set; }

    void Play();

    void Stop();

    void PlayOneShot(IAudioClip audioClip, float volume);

    void PlayScheduled(double time);
}
