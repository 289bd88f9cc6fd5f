/*
 * Rotate turns a vector counter-clockwise by an angle in radians with the 2D rotation matrix;
 * RotateDegrees converts degrees first.
 */
using UnityEngine;

public static class Vector2Extensions
{
    public static Vector2 Rotate(this Vector2 v, float angle)
    {
        var sin = Mathf.Sin(angle);
        var cos = Mathf.Cos(angle);

        var tx = v.x;
        var ty = v.y;
        // (1, 0) rotated by 90 degrees gives about (0, 1), up to float rounding.
        return new Vector2(cos * tx - sin * ty, sin * tx + cos * ty);
    }
    
    public static Vector2 RotateDegrees(this Vector2 v, float angle)
    {
        return Rotate(v, angle * Mathf.Deg2Rad);
    }
}
