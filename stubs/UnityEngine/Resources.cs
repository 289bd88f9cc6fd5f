// Stand-in for Unity's Resources: the host says what a path loads (loader); null when it has nothing.
using System;

namespace UnityEngine
{
    public static class Resources
    {
        // Host: returns the asset at a Resources path, or null.
        public static Func<string, Object> loader { get; set; }

        public static T Load<T>(string path) where T : Object => loader?.Invoke(path) as T;
    }
}
