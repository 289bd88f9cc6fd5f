/// <summary>
/// Holds a shared static table of eleven float values, read by index.
/// </summary>
public struct BeatDecimalValues
{
    const float DOTTED_BEAT_MODIFIER = 3f / 2;
    public static readonly float[] values = { 0, 4, 8f / 3, 2, 4f / 3, 1, 2f / 3, 0.5f,  2f / 3 / 2, 0.25f, 1f / 6 };
}
