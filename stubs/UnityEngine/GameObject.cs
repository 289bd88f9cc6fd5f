// Stand-in for Unity's GameObject: a named list of components (a Transform first) with active state,
// layer and tag. Adding a component or activating the object sends Awake/OnEnable through the PlayerLoop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> _components = new List<Component>();
        [NonSerialized] internal bool _isAsset;
        [NonSerialized] internal bool _activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.register(this);
            attach(new Transform());
        }

        public Transform transform => (Transform)_components[0];
        public GameObject gameObject => this;
        /// <summary>
        /// Any int is accepted as a layer and any string as a tag here, while Unity rejects a layer
        /// outside 0 to 31 and throws for a tag that is not defined in the project.
        /// </summary>
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => _activeSelf;

        public bool activeInHierarchy
        {
            get
            {
                if (!_activeSelf || _destroyed || _isAsset) return false;
                var parent = transform.parent;
                return ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            _activeSelf = value;
            PlayerLoop.refresh(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            attach(component);
            PlayerLoop.refresh(component);
            return component;
        }

        internal void attach(Component component)
        {
            component._gameObject = this;
            _components.Add(component);
            PlayerLoop.register(component);
        }

        public T GetComponent<T>()
        {
            foreach (var component in _components)
            {
                if (component is T found) return found;
            }
            return default;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            collect(found, false, true);
            return found.ToArray();
        }

        // As in Unity, only objects active in the hierarchy are searched.
        public T GetComponentInChildren<T>()
        {
            var found = new List<T>();
            collect(found, true, false);
            return found.Count > 0 ? found[0] : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            collect(found, true, includeInactive);
            return found.ToArray();
        }

        void collect<T>(List<T> found, bool children, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var component in _components)
            {
                if (component is T t) found.Add(t);
            }
            if (!children) return;
            foreach (var child in transform._children)
            {
                child.gameObject.collect(found, true, includeInactive);
            }
        }

    }
}
