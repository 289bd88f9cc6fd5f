// Stand-in for Unity's SceneManager: loads run one at a time in the order asked, as Unity queues
// them. A load reaches progress 0.9 on the next frame and waits there until allowSceneActivation,
// holding back the loads behind it; on a later frame the host's sceneBuilder creates the scene's
// objects (inside PlayerLoop.Build, so they wake together) and the operation is done.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Additive
    }

    public static class SceneManager
    {
        static readonly List<(string path, AsyncOperation operation)> _loading = new List<(string, AsyncOperation)>();

        // Host: creates the GameObjects of the scene at the given path.
        public static Action<string> sceneBuilder { get; set; }

        // Scenes are never unloaded here, so Single loads the same way as Additive.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var operation = new AsyncOperation();
            _loading.Add((sceneName, operation));
            return operation;
        }

        internal static void update()
        {
            if (_loading.Count == 0) return;
            var (path, operation) = _loading[0];
            if (operation.progress < 0.9f)
            {
                operation.progress = 0.9f;
            }
            else if (operation.allowSceneActivation)
            {
                _loading.RemoveAt(0);
                PlayerLoop.Build(() => sceneBuilder?.Invoke(path));
                operation.progress = 1f;
                operation.isDone = true;
            }
        }

        internal static void reset() => _loading.Clear();
    }
}
