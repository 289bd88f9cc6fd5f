// Stand-in for Unity's Mathf and Random: the float helpers the game calls, and Random's seeding.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180f;

        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Sin(float f) => MathF.Sin(f);
        public static float Cos(float f) => MathF.Cos(f);
    }

    public static class Random
    {
        // Nothing here draws from Unity's random source, so seeding it changes nothing.
        public static void InitState(int seed)
        {
        }
    }
}
