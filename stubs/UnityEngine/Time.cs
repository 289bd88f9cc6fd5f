// Stand-in for Unity's Time: advanced by PlayerLoop.Step by a fixed frame step, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        static double _time;
        static double _unscaledTime;

        public static float time => (float)_time;
        public static float deltaTime { get; private set; }
        public static float unscaledTime => (float)_unscaledTime;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static double timeExact => _time;

        internal static void advance(float step)
        {
            frameCount++;
            // Unity caps deltaTime at Time.maximumDeltaTime; here the step is used unchanged.
            deltaTime = step * timeScale;
            _unscaledTime += step;
            _time += deltaTime;
        }

        internal static void reset()
        {
            _time = _unscaledTime = 0;
            deltaTime = 0;
            timeScale = 1f;
            frameCount = 0;
        }
    }
}
