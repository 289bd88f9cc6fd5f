// Stand-in for Entitas' entity indices: IEntityIndex (registered on a context by name) and
// PrimaryEntityIndex, one entity per key, kept current from a group's added/removed events.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IEntityIndex {
        string name { get; }
    }

    public class PrimaryEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity {

        readonly string _name;
        readonly Func<TEntity, IComponent, TKey> _getKey;
        readonly Dictionary<TKey, TEntity> _index = new Dictionary<TKey, TEntity>();

        /// <summary>
        /// getKey gets the component the group event carries (the removed or previous one on removal),
        /// or null for the entities already in the group.
        /// </summary>
        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) {
            _name = name;
            _getKey = getKey;
            foreach (var entity in group) {
                onEntityAdded(group, entity, -1, null);
            }
            group.OnEntityAdded += onEntityAdded;
            group.OnEntityRemoved += onEntityRemoved;
        }

        public string name { get { return _name; } }

        /// <summary>The entity with this key, or null.</summary>
        public TEntity GetEntity(TKey key) {
            TEntity entity;
            _index.TryGetValue(key, out entity);
            return entity;
        }

        void onEntityAdded(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
            var key = _getKey(entity, component);
            if (_index.ContainsKey(key)) {
                throw new EntitasException("Entity for key '" + key + "' already exists in index '" + _name + "'!",
                    "Only one entity for a primary key is allowed.");
            }
            _index.Add(key, entity);
            entity.Retain(this);
        }

        void onEntityRemoved(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
            var key = _getKey(entity, component);
            TEntity indexed;
            if (_index.TryGetValue(key, out indexed) && indexed == entity) {
                _index.Remove(key);
                entity.Release(this);
            }
        }
    }
}
