// Stand-in for DesperateDevs.Unity's CoroutineRunner: runs a coroutine on a hidden MonoBehaviour that
// lives for the whole run, then hands its last yielded value (as T) to onComplete.
using System;
using System.Collections;
using UnityEngine;

namespace DesperateDevs.Unity
{
    public class CoroutineRunner : MonoBehaviour
    {
        static CoroutineRunner _instance;

        public static Coroutine Run<T>(IEnumerator routine, Action<T> onComplete)
        {
            if (!_instance)
            {
                var gameObject = new GameObject("CoroutineRunner");
                DontDestroyOnLoad(gameObject);
                _instance = gameObject.AddComponent<CoroutineRunner>();
            }
            return _instance.StartCoroutine(run(routine, onComplete));
        }

        static IEnumerator run<T>(IEnumerator routine, Action<T> onComplete)
        {
            object last = null;
            while (routine.MoveNext())
            {
                last = routine.Current;
                yield return last;
            }
            onComplete?.Invoke(last is T result ? result : default);
        }
    }
}
