// Stand-in for Unity's MonoBehaviour. It declares none of the messages (Awake, Start, Update, ...):
// the PlayerLoop finds the project's own by reflection. Invoke and coroutines run on the PlayerLoop.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool _awoken;
        [NonSerialized] internal bool _on;
        [NonSerialized] internal bool _started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invoke(this, methodName, time);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.startCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var method = PlayerLoop.findMethod(GetType(), methodName, Type.EmptyTypes);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started: no such method on " + GetType().Name);
                return null;
            }
            return PlayerLoop.startCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            PlayerLoop.stopCoroutines(this, methodName);
        }
    }

    public class YieldInstruction
    {
    }

    // A running coroutine, also what StartCoroutine returns.
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal object waitFor;
        internal int waitFrame;
        internal double resumeAt;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Base of scene loads and web requests; a coroutine yielding it resumes once isDone.
    public class AsyncOperation : YieldInstruction
    {
        public bool allowSceneActivation { get; set; } = true;
        public float progress { get; internal set; }
        public virtual bool isDone { get; internal set; }
    }
}
