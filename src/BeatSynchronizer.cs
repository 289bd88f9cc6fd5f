/*
 * On Start, schedules the shared audio service to play startDelay seconds after the current DSP
 * clock time. It passes that same start time to OnAudioStart subscribers.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class BeatSynchronizer : MonoBehaviour
{
    public float bpm = 120;
    public float startDelay = 1;

    public delegate void AudioStartAction(double syncTime);
    public event AudioStartAction OnAudioStart;

    static AudioService audioService { get { return GameServices.audioService; } }

    void Start()
    {
        var time = AudioSettings.dspTime;
        audioService.PlayScheduled(time + startDelay);
        if (OnAudioStart != null)
            OnAudioStart(time + startDelay);
    }
}
