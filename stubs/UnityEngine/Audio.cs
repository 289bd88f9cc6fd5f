// Stand-in for Unity's audio: AudioSource holds its settings; nothing sounds.
// AudioSettings.dspTime follows the PlayerLoop's unscaled time.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }
        public float pitch { get; set; } = 1f;

        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void PlayScheduled(double time)
        {
        }
    }

    public static class AudioSettings
    {
        public static double dspTime => Time.unscaledTime;
    }
}
