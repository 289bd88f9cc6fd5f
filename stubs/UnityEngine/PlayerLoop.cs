// The host's side of the engine stand-in. Step() runs one frame: advance Time, Start for newly enabled
// behaviours, Update, due Invokes, coroutines, scene loads, then the frame's Destroy calls.
// Build() creates objects with their Awake/OnEnable held until the build returns, as a scene load does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        struct Invocation
        {
            public MonoBehaviour target;
            public MethodInfo method;
            public double due;
        }

        static readonly List<GameObject> _objects = new List<GameObject>();
        static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        static readonly List<Object> _toDestroy = new List<Object>();
        static readonly List<Invocation> _invocations = new List<Invocation>();
        static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();
        static int _building;

        // Seconds of unscaled time one Step advances.
        public static float frameTime { get; set; } = 1f / 30f;

        public static void Step()
        {
            Time.advance(frameTime);
            Input.beginFrame();
            foreach (var behaviour in _behaviours.ToArray())
            {
                if (behaviour._on && !behaviour._started && !behaviour._destroyed)
                {
                    behaviour._started = true;
                    send(behaviour, "Start");
                }
            }
            foreach (var behaviour in _behaviours.ToArray())
            {
                if (behaviour._on && behaviour._started && !behaviour._destroyed) send(behaviour, "Update");
            }
            runInvocations();
            runCoroutines();
            SceneManager.update();
            flushDestroyed();
        }

        // Steps as many frames as the given seconds of unscaled time take.
        public static void Run(float seconds)
        {
            var frames = (int)Math.Ceiling(seconds / frameTime - 1e-4);
            for (var i = 0; i < frames; i++) Step();
        }

        // Runs build with Awake/OnEnable held; afterwards every active object gets them, in creation order.
        public static void Build(Action build)
        {
            _building++;
            try
            {
                build();
            }
            finally
            {
                _building--;
            }
            if (_building > 0) return;
            foreach (var gameObject in _objects.ToArray())
            {
                foreach (var component in gameObject._components.ToArray()) refresh(component);
            }
            // Destroy calls still pending are carried out at this point, which is mid-frame when
            // Build is reached through Instantiate; Unity holds every Destroy until after the
            // current frame's Update loop.
            flushDestroyed();
        }

        // Marks an object as a prefab asset: it and its children get no messages; its Instantiate copies do.
        public static GameObject MakeAsset(GameObject gameObject)
        {
            gameObject._isAsset = true;
            refresh(gameObject);
            return gameObject;
        }

        public static void SendApplicationPause(bool paused)
        {
            foreach (var behaviour in _behaviours.ToArray())
            {
                if (!behaviour._destroyed && behaviour._gameObject.activeInHierarchy)
                {
                    send(behaviour, "OnApplicationPause", paused);
                }
            }
        }

        // Forgets every object, invoke, coroutine, scene load and log listener and rewinds Time and Input,
        // sending no messages.
        public static void Reset()
        {
            foreach (var gameObject in _objects) gameObject._destroyed = true;
            foreach (var behaviour in _behaviours) behaviour._destroyed = true;
            _objects.Clear();
            _behaviours.Clear();
            _toDestroy.Clear();
            _invocations.Clear();
            _coroutines.Clear();
            _building = 0;
            Time.reset();
            Input.reset();
            SceneManager.reset();
            Application.reset();
            Analytics.Analytics.reset();
            EventSystem.current = null;
        }

        internal static IEnumerable<GameObject> liveObjects => _objects;

        internal static void register(GameObject gameObject) => _objects.Add(gameObject);

        internal static void register(Component component)
        {
            if (component is MonoBehaviour behaviour) _behaviours.Add(behaviour);
        }

        internal static void refresh(GameObject gameObject)
        {
            if (_building > 0 || ReferenceEquals(gameObject, null)) return;
            foreach (var component in gameObject._components.ToArray()) refresh(component);
            foreach (var child in gameObject.transform._children.ToArray()) refresh(child.gameObject);
        }

        // Sends Awake the first time the behaviour's object is active, then OnEnable/OnDisable on changes.
        internal static void refresh(Component component)
        {
            if (_building > 0 || !(component is MonoBehaviour behaviour) || behaviour._destroyed) return;
            var active = behaviour._gameObject.activeInHierarchy;
            if (active && !behaviour._awoken)
            {
                behaviour._awoken = true;
                send(behaviour, "Awake");
                active = behaviour._gameObject.activeInHierarchy && !behaviour._destroyed;
            }
            if (!active) stopCoroutines(behaviour, null);
            var on = active && behaviour.enabled;
            if (on == behaviour._on) return;
            behaviour._on = on;
            send(behaviour, on ? "OnEnable" : "OnDisable");
        }

        internal static void destroy(Object obj)
        {
            if (obj) _toDestroy.Add(obj);
        }

        static void flushDestroyed()
        {
            while (_toDestroy.Count > 0)
            {
                var batch = _toDestroy.ToArray();
                _toDestroy.Clear();
                foreach (var obj in batch) destroyNow(obj);
            }
        }

        static void destroyNow(Object obj)
        {
            if (obj._destroyed) return;
            if (obj is GameObject gameObject)
            {
                foreach (var child in gameObject.transform._children.ToArray()) destroyNow(child.gameObject);
                foreach (var component in gameObject._components.ToArray()) destroyComponent(component);
                gameObject.transform.parent?._children.Remove(gameObject.transform);
                gameObject._destroyed = true;
                _objects.Remove(gameObject);
            }
            else if (obj is Component component && !(component is Transform))
            {
                destroyComponent(component);
                component._gameObject._components.Remove(component);
            }
            else
            {
                obj._destroyed = true;
            }
        }

        static void destroyComponent(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                if (behaviour._on)
                {
                    behaviour._on = false;
                    send(behaviour, "OnDisable");
                }
                if (behaviour._awoken) send(behaviour, "OnDestroy");
                stopCoroutines(behaviour, null);
                _behaviours.Remove(behaviour);
            }
            component._destroyed = true;
        }

        // Looks for an instance method, public or not, declared by the project's class or its bases.
        internal static MethodInfo findMethod(Type type, string name, Type[] parameters)
        {
            var key = (type, name + parameters.Length);
            if (_methods.TryGetValue(key, out var method)) return method;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                method = t.GetMethod(name, flags, null, parameters, null);
            }
            _methods[key] = method;
            return method;
        }

        // An exception in a message is logged, as Unity does, and the frame goes on.
        static void send(MonoBehaviour behaviour, string message, params object[] args)
        {
            var method = findMethod(behaviour.GetType(), message, args.Select(a => a.GetType()).ToArray());
            if (method != null) call(behaviour, method, args);
        }

        static object call(MonoBehaviour target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static void invoke(MonoBehaviour target, string methodName, float delay)
        {
            var method = findMethod(target.GetType(), methodName, Type.EmptyTypes);
            if (method == null)
            {
                Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            _invocations.Add(new Invocation { target = target, method = method, due = Time.timeExact + delay });
        }

        static void runInvocations()
        {
            var due = _invocations.Where(i => i.due <= Time.timeExact + 1e-6).ToArray();
            _invocations.RemoveAll(i => i.due <= Time.timeExact + 1e-6);
            foreach (var invocation in due)
            {
                if (!invocation.target._destroyed) call(invocation.target, invocation.method, null);
            }
        }

        internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (!owner._gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine { owner = owner, routine = routine, name = name };
            _coroutines.Add(coroutine);
            advance(coroutine);
            return coroutine;
        }

        internal static void stopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (var coroutine in _coroutines)
            {
                if (coroutine.owner == owner && (name == null || coroutine.name == name)) coroutine.done = true;
            }
        }

        static void advance(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                coroutine.done = true;
                Debug.LogException(e);
                return;
            }
            coroutine.waitFor = coroutine.routine.Current;
            coroutine.waitFrame = Time.frameCount;
            if (coroutine.waitFor is WaitForSeconds wait) coroutine.resumeAt = Time.timeExact + wait.seconds;
        }

        // A coroutine resumes no earlier than the frame after it yielded.
        static bool ready(Coroutine coroutine)
        {
            if (Time.frameCount <= coroutine.waitFrame) return false;
            switch (coroutine.waitFor)
            {
                case WaitForSeconds _: return Time.timeExact + 1e-6 >= coroutine.resumeAt;
                case AsyncOperation operation: return operation.isDone;
                case Coroutine other: return other.done;
                default: return true;
            }
        }

        static void runCoroutines()
        {
            foreach (var coroutine in _coroutines.ToArray())
            {
                if (!coroutine.done && !coroutine.owner._destroyed && ready(coroutine)) advance(coroutine);
            }
            _coroutines.RemoveAll(c => c.done || c.owner._destroyed);
        }
    }
}
