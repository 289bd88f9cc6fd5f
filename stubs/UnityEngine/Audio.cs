// Stand-in for Unity's audio: AudioSource holds its settings and what it was told to play; nothing sounds.
// AudioSettings.dspTime follows the PlayerLoop's unscaled time.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public float pitch { get; set; } = 1f;
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip, float volumeScale) => lastOneShot = clip;

        public void PlayScheduled(double time) => isPlaying = true;
    }

    public static class AudioSettings
    {
        public static double dspTime => Time.unscaledTime;
    }
}
