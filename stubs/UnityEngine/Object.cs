// Stand-in for Unity's Object: name, hide flags, Unity's "destroyed equals null" comparison and bool
// conversion, Destroy (done at the end of the frame by the PlayerLoop) and Instantiate (see Cloner).
using System;

namespace UnityEngine
{
    public enum HideFlags
    {
        HideAndDontSave = 61
    }

    public class Object
    {
        string _name;
        [NonSerialized] internal bool _destroyed;

        public string name
        {
            get => getName();
            set => setName(value);
        }

        public HideFlags hideFlags { get; set; }

        internal virtual string getName() => _name;
        internal virtual void setName(string value) => _name = value;

        public static void Destroy(Object obj) => PlayerLoop.destroy(obj);

        // Scenes are never unloaded here, so every object already survives a load.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Cloner.Instantiate(original, parent, false, default, default);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Cloner.Instantiate(original, null, true, position, rotation);

        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj._destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aLive = a;
            bool bLive = b;
            return aLive || bLive ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override string ToString() => name + " (" + GetType().Name + ")";
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }
}
