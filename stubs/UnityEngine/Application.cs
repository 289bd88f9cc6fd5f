// Stand-in for Unity's Application, Screen and Debug: an Android device whose identity and screen the
// host may set; OpenURL and log messages are printed to the console.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        IPhonePlayer = 8,
        Android = 11
    }

    /// <summary>
    /// Members number 0 to 2 here, but in Unity Error is 0, Log 3 and Exception 4, with Assert and
    /// Warning between, so int values differ.
    /// </summary>
    public enum LogType
    {
        Error,
        Log,
        Exception
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static string identifier { get; set; } = "com.example.game";
        public static string productName { get; set; } = "Game";
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static int targetFrameRate { get; set; } = -1;

        public static void OpenURL(string url)
        {
            Console.WriteLine("[Application] OpenURL " + url);
        }

        internal static void reset() => logMessageReceived = null;

        internal static void log(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }

    public static class Screen
    {
        static Rect? _safeArea;

        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;

        // The whole screen unless the host sets a smaller area.
        public static Rect safeArea
        {
            get => _safeArea ?? new Rect(0, 0, width, height);
            set => _safeArea = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => write(LogType.Log, message?.ToString() ?? "Null", "");

        public static void LogError(object message) => write(LogType.Error, message?.ToString() ?? "Null", "");

        public static void LogException(Exception exception)
        {
            write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        }

        static void write(LogType type, string condition, string stackTrace)
        {
            Console.WriteLine(type == LogType.Log ? condition : "[" + type + "] " + condition + (stackTrace.Length > 0 ? "\n" + stackTrace : ""));
            Application.log(condition, stackTrace, type);
        }
    }
}
