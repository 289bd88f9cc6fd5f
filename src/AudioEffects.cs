/*
 * Inspector data for an effect phase: audio clips, a volume, and a volumeRange the inspector
 * limits to 0–1.
 */
using UnityEngine;

public class AudioEffects : MonoBehaviour
{
    public EffectPhase phase;
    public AudioClip[] audioClips;
    [Range(0f, 1f)]
    public float volumeRange;
    public float volume = 1f;
}
