// Stand-in for Entitas' context: creates entities itself, shares one component pool per index among
// them, caches groups by matcher and keeps them current, and holds the named entity indices.
using System;
using System.Collections.Generic;

namespace Entitas {

    public delegate void ContextEntityChanged(IContext context, IEntity entity);

    public class ContextInfo {

        public readonly string name;
        public readonly string[] componentNames;

        /// <summary>
        /// componentTypes is ignored in this stub, while Entitas' ContextInfo keeps it as a field.
        /// </summary>
        public ContextInfo(string name, string[] componentNames, Type[] componentTypes) {
            this.name = name;
            this.componentNames = componentNames;
        }
    }

    public interface IContext {
        void AddEntityIndex(IEntityIndex entityIndex);
        IEntityIndex GetEntityIndex(string name);
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity {
        TEntity CreateEntity();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public interface IContexts {
        IContext[] allContexts { get; }
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity, new() {

        public event ContextEntityChanged OnEntityCreated;

        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<IEntity, IAERC> _aercFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();
        int _creationIndex;

        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory) {
            _startCreationIndex = startCreationIndex;
            _creationIndex = startCreationIndex;
            _contextInfo = contextInfo;
            _aercFactory = aercFactory;
            _componentPools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
        }

        public TEntity CreateEntity() {
            // Always builds a new entity, unlike Entitas, which reuses destroyed entities once all
            // their other owners have released them.
            var entity = new TEntity();
            entity.Initialize(_creationIndex++, _componentPools, _contextInfo, _aercFactory(entity));
            entity._onComponentAddedOrRemoved = onComponentAddedOrRemoved;
            entity._onComponentReplaced = onComponentReplaced;
            entity._onDestroyed = onDestroyed;
            _entities.Add(entity);
            entity.Retain(this);
            if (OnEntityCreated != null) {
                OnEntityCreated(this, entity);
            }
            return entity;
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher) {
            Group<TEntity> group;
            if (!_groups.TryGetValue(matcher, out group)) {
                group = new Group<TEntity>(matcher);
                foreach (var entity in _entities) {
                    group.HandleEntitySilently(entity);
                }
                _groups.Add(matcher, group);
                foreach (var index in matcher.indices) {
                    if (_groupsForIndex[index] == null) {
                        _groupsForIndex[index] = new List<Group<TEntity>>();
                    }
                    _groupsForIndex[index].Add(group);
                }
            }
            return group;
        }

        public void AddEntityIndex(IEntityIndex entityIndex) {
            if (_entityIndices.ContainsKey(entityIndex.name)) {
                throw new EntitasException("Cannot add entity index '" + entityIndex.name + "' to context " + this + "!",
                    "An index with this name already exists.");
            }
            _entityIndices.Add(entityIndex.name, entityIndex);
        }

        public IEntityIndex GetEntityIndex(string name) {
            IEntityIndex entityIndex;
            if (!_entityIndices.TryGetValue(name, out entityIndex)) {
                throw new EntitasException("Cannot get entity index '" + name + "' from context " + this + "!",
                    "No index with this name was added.");
            }
            return entityIndex;
        }

        /// <summary>Destroys every entity and restarts the creation index.</summary>
        public void Reset() {
            foreach (var entity in new List<TEntity>(_entities)) {
                entity.Destroy();
            }
            _creationIndex = _startCreationIndex;
        }

        public override string ToString() {
            return _contextInfo.name;
        }

        // Every group first updates its membership, then the events fire, so handlers see all groups
        // current.
        void onComponentAddedOrRemoved(Entity entity, int index, IComponent component) {
            var groups = _groupsForIndex[index];
            if (groups == null) {
                return;
            }
            var tEntity = (TEntity)entity;
            var changes = new GroupChange[groups.Count];
            for (int i = 0; i < groups.Count; i++) {
                changes[i] = groups[i].HandleEntitySilently(tEntity);
            }
            for (int i = 0; i < changes.Length; i++) {
                groups[i].Notify(tEntity, changes[i], index, component);
            }
        }

        void onComponentReplaced(Entity entity, int index, IComponent previous, IComponent replacement) {
            var groups = _groupsForIndex[index];
            if (groups == null) {
                return;
            }
            var tEntity = (TEntity)entity;
            for (int i = 0; i < groups.Count; i++) {
                groups[i].UpdateEntity(tEntity, index, previous, replacement);
            }
        }

        void onDestroyed(Entity entity) {
            _entities.Remove((TEntity)entity);
            entity.Release(this);
        }
    }
}
