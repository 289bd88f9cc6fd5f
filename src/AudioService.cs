/*
 * Wraps one audio source and forwards play, stop, scheduled play and mute to it. It also batches
 * one-shot sounds: the Queue methods append clip, volume and pitch entries, and PlayAll drains
 * them. PlayAll is the only place the queue is emptied, so queued sounds wait until it runs.
 */
using System.Collections.Generic;

public class AudioService
{
    readonly List<AudioTuple> _audioQueue = new List<AudioTuple>();
    /// <summary>
    /// Reused on every PlayAll call to remember which clips already played during that pass.
    /// </summary>
    readonly HashSet<IAudioClip> _audioBuffer = new HashSet<IAudioClip>();
    readonly IAudioSource _audioSource;
    readonly RandomService _viewRandomService;

    public AudioService(IAudioSource audioSource, RandomService viewRandomService)
    {
        _audioSource = audioSource;
        _viewRandomService = viewRandomService;
    }

    public bool mute
    {
        get { return _audioSource.mute; }
        set { _audioSource.mute = value; }
    }

    public void Play()
    {
        _audioSource.Play();
    }

    public void Stop()
    {
        _audioSource.Stop();
    }

    public void PlayScheduled(double time)
    {
        _audioSource.PlayScheduled(time);
    }

    public void PlayAll()
    {
        _audioBuffer.Clear();

        foreach (var audioTuple in _audioQueue)
        {
            var clip = audioTuple.audioClip;

            // HashSet.Add returns false for a clip already seen in this pass. Later duplicates are
            // therefore dropped, even if they were queued with a different volume or pitch.
            if (_audioBuffer.Add(clip))
            {
                // Pitch belongs to the shared source, so after the loop it keeps the value of the
                // last entry played.
                _audioSource.pitch = audioTuple.pitch;
                _audioSource.PlayOneShot(clip, audioTuple.volume);
            }
        }

        _audioQueue.Clear();
    }

    /// <summary>
    /// Only one of each clip can play each frame
    /// </summary>
    public void QueueAudio(IAudioClip audioClip, float volume = 1f)
    {
        _audioQueue.Add(new AudioTuple(audioClip, volume, 1));
    }

    /// <summary>
    /// Only one of each clip can play each frame
    /// </summary>
    public void QueueAudioWithPitch(IAudioClip audioClip, float volume, float pitch)
    {
        _audioQueue.Add(new AudioTuple(audioClip, volume, pitch));
    }

    public void QueueAudio(IAudioClip audioClip, float volume, float volumeRange)
    {
        // Picks a random volume between volume*(1-volumeRange) and volume. For example, volume 0.8
        // with range 0.25 gives a value from 0.6 to 0.8.
        QueueAudio(audioClip, _viewRandomService.Float(volume - volume * volumeRange, volume));
    }

    class AudioTuple
    {
        public readonly IAudioClip audioClip;
        public readonly float volume;
        public readonly float pitch;

        public AudioTuple(IAudioClip audioClip, float volume, float pitch)
        {
            this.audioClip = audioClip;
            this.volume = volume;
            this.pitch = pitch;
        }
    }
}
