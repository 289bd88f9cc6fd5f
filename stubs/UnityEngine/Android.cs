// Stand-in for Unity's Android bridge and Handheld: plugin calls succeed and do nothing, except the
// locale plugin's "GetCountry", which answers the host's country setting. Vibrations are counted.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        // Host: the country code the device reports.
        public static string country { get; set; } = "US";

        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (methodName == "GetCountry" && typeof(T) == typeof(string)) return (T)(object)country;
            return default;
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }
    }

    public static class Handheld
    {
        public static int vibrations { get; private set; }

        public static void Vibrate() => vibrations++;
    }
}
