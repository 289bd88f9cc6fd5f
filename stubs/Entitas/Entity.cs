// Stand-in for Entitas' entity: components stored by index, pooled per context, with add/replace/remove
// reported to the owning context so its groups stay current; a retain counter (SafeAERC).
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IComponent {
    }

    public interface IAERC {
        void Retain(object owner);
        void Release(object owner);
    }

    /// <summary>Counts the owners holding an entity.</summary>
    public sealed class SafeAERC : IAERC {

        readonly IEntity _entity;
        int _retainCount;

        public SafeAERC(IEntity entity) {
            _entity = entity;
        }

        /// <summary>
        /// The owner is ignored and only a count is kept. Entitas' SafeAERC keeps a set of owners
        /// and throws when the same owner retains twice or when an owner that does not hold the
        /// entity releases it; here only a release at zero throws.
        /// </summary>
        public void Retain(object owner) {
            _retainCount++;
        }

        public void Release(object owner) {
            if (_retainCount == 0) {
                throw new EntitasException("Cannot release entity " + _entity.creationIndex + "!", "It is not retained.");
            }
            _retainCount--;
        }
    }

    public interface IEntity {
        int creationIndex { get; }
        bool isEnabled { get; }
        bool HasComponent(int index);
        void Retain(object owner);
        void Release(object owner);
        void Destroy();
    }

    public class EntitasException : Exception {

        public EntitasException(string message, string hint) : base(hint != null ? message + "\n" + hint : message) {
        }
    }

    public class Entity : IEntity {

        internal delegate void ComponentChanged(Entity entity, int index, IComponent component);
        internal delegate void ComponentReplaced(Entity entity, int index, IComponent previous, IComponent replacement);

        internal ComponentChanged _onComponentAddedOrRemoved;
        internal ComponentReplaced _onComponentReplaced;
        internal Action<Entity> _onDestroyed;

        int _creationIndex;
        bool _isEnabled;
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        ContextInfo _contextInfo;
        IAERC _aerc;

        public int creationIndex { get { return _creationIndex; } }
        public bool isEnabled { get { return _isEnabled; } }

        internal void Initialize(int creationIndex, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc) {
            _creationIndex = creationIndex;
            _components = new IComponent[componentPools.Length];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _aerc = aerc;
            _isEnabled = true;
        }

        public bool HasComponent(int index) {
            return _components[index] != null;
        }

        public IComponent GetComponent(int index) {
            var component = _components[index];
            if (component == null) {
                throw new EntitasException("Cannot get " + componentName(index) + " from entity " + _creationIndex + "!",
                    "The entity does not have it.");
            }
            return component;
        }

        public void AddComponent(int index, IComponent component) {
            checkEnabled("add", index);
            if (_components[index] != null) {
                throw new EntitasException("Cannot add " + componentName(index) + " to entity " + _creationIndex + "!",
                    "The entity already has it; use Replace instead.");
            }
            _components[index] = component;
            _onComponentAddedOrRemoved(this, index, component);
        }

        public void RemoveComponent(int index) {
            checkEnabled("remove", index);
            if (_components[index] == null) {
                throw new EntitasException("Cannot remove " + componentName(index) + " from entity " + _creationIndex + "!",
                    "The entity does not have it.");
            }
            removeAt(index);
        }

        public void ReplaceComponent(int index, IComponent component) {
            checkEnabled("replace", index);
            var previous = _components[index];
            // A null replacement is stored and reported as a replace, or, when there is no
            // previous component, as an add of null. Entitas treats replacing with null as
            // removing the component, so its groups see a removal.
            if (previous == null) {
                AddComponent(index, component);
                return;
            }
            _components[index] = component;
            _onComponentReplaced(this, index, previous, component);
            if (previous != component) {
                GetComponentPool(index).Push(previous);
            }
        }

        public Stack<IComponent> GetComponentPool(int index) {
            var pool = _componentPools[index];
            if (pool == null) {
                pool = new Stack<IComponent>();
                _componentPools[index] = pool;
            }
            return pool;
        }

        public T CreateComponent<T>(int index) where T : IComponent, new() {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void Retain(object owner) {
            _aerc.Retain(owner);
        }

        public void Release(object owner) {
            _aerc.Release(owner);
        }

        /// <summary>Removes every component (groups see each removal), then detaches from the context.</summary>
        public void Destroy() {
            if (!_isEnabled) {
                throw new EntitasException("Cannot destroy entity " + _creationIndex + "!", "It is already destroyed.");
            }
            _isEnabled = false;
            for (int i = 0; i < _components.Length; i++) {
                if (_components[i] != null) {
                    removeAt(i);
                }
            }
            _onDestroyed(this);
        }

        void removeAt(int index) {
            var previous = _components[index];
            _components[index] = null;
            _onComponentAddedOrRemoved(this, index, previous);
            GetComponentPool(index).Push(previous);
        }

        void checkEnabled(string action, int index) {
            if (!_isEnabled) {
                throw new EntitasException("Cannot " + action + " " + componentName(index) + " on entity " + _creationIndex + "!",
                    "The entity is destroyed.");
            }
        }

        string componentName(int index) {
            var names = _contextInfo.componentNames;
            return names != null && index < names.Length ? names[index] : "component " + index;
        }
    }
}
