// Stand-in for Unity's PlayerPrefs: ints and strings in memory; once the host names a file (filePath),
// it is read from that file and every Set writes it back, so a game can be reopened.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> _values = new Dictionary<string, object>();
        static string _filePath;

        // Host: the file that keeps the values; setting it loads what the file holds (if it exists).
        public static string filePath
        {
            get => _filePath;
            set
            {
                _filePath = value;
                _values = new Dictionary<string, object>();
                if (value == null || !File.Exists(value)) return;
                var saved = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(value));
                foreach (var pair in saved)
                {
                    _values[pair.Key] = pair.Value is long number ? (int)number : pair.Value?.ToString();
                }
            }
        }

        public static int GetInt(string key, int defaultValue) => _values.TryGetValue(key, out var value) && value is int i ? i : defaultValue;

        public static string GetString(string key, string defaultValue) => _values.TryGetValue(key, out var value) && value is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => set(key, value);

        public static void SetString(string key, string value) => set(key, value ?? "");

        static void set(string key, object value)
        {
            _values[key] = value;
            save();
        }

        static void save()
        {
            if (_filePath != null) File.WriteAllText(_filePath, JsonConvert.SerializeObject(_values, Formatting.Indented));
        }
    }
}
