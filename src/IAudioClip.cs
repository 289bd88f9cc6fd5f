/// <summary>
/// Marker for a playable clip, so audio callers do not depend on a concrete clip type.
/// </summary>
public interface IAudioClip
{
}
