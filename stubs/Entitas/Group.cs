// Stand-in for Entitas' group: the entities of a context matching one matcher, kept current by the
// context, with added/removed events; enumeration walks a snapshot.
using System.Collections.Generic;

namespace Entitas {

    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        where TEntity : class, IEntity;

    public interface IGroup<TEntity> where TEntity : class, IEntity {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        int count { get; }
        TEntity[] GetEntities();
        List<TEntity> GetEntities(List<TEntity> buffer);
        TEntity GetSingleEntity();
        IEnumerable<TEntity> AsEnumerable();
        IEnumerator<TEntity> GetEnumerator();
    }

    internal enum GroupChange {
        None,
        Added,
        Removed
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity {

        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;

        readonly IMatcher<TEntity> _matcher;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        TEntity[] _entitiesCache;

        public Group(IMatcher<TEntity> matcher) {
            _matcher = matcher;
        }

        public int count { get { return _entities.Count; } }

        /// <summary>A destroyed entity is never (re)added while its components are being removed.</summary>
        internal GroupChange HandleEntitySilently(TEntity entity) {
            if (entity.isEnabled && _matcher.Matches(entity)) {
                if (_entities.Add(entity)) {
                    _entitiesCache = null;
                    return GroupChange.Added;
                }
            } else if (_entities.Remove(entity)) {
                _entitiesCache = null;
                return GroupChange.Removed;
            }
            return GroupChange.None;
        }

        internal void Notify(TEntity entity, GroupChange change, int index, IComponent component) {
            if (change == GroupChange.Added && OnEntityAdded != null) {
                OnEntityAdded(this, entity, index, component);
            } else if (change == GroupChange.Removed && OnEntityRemoved != null) {
                OnEntityRemoved(this, entity, index, component);
            }
        }

        /// <summary>A replace on a member reads as removed (previous), then added (new).</summary>
        internal void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
            if (!_entities.Contains(entity)) {
                return;
            }
            // Entitas also raises an OnEntityUpdated event after these two; this stub has no such
            // event.
            if (OnEntityRemoved != null) {
                OnEntityRemoved(this, entity, index, previousComponent);
            }
            if (OnEntityAdded != null) {
                OnEntityAdded(this, entity, index, newComponent);
            }
        }

        public TEntity[] GetEntities() {
            if (_entitiesCache == null) {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public List<TEntity> GetEntities(List<TEntity> buffer) {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public TEntity GetSingleEntity() {
            if (_entities.Count > 1) {
                throw new EntitasException("Cannot get the single entity from group " + _matcher + "!",
                    "The group holds " + _entities.Count + " entities.");
            }
            foreach (var entity in _entities) {
                return entity;
            }
            return null;
        }

        public IEnumerable<TEntity> AsEnumerable() {
            return GetEntities();
        }

        /// <summary>
        /// Walks the cached array, so changing the group during a loop works here; Entitas
        /// enumerates its live set, where that throws.
        /// </summary>
        public IEnumerator<TEntity> GetEnumerator() {
            return ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();
        }
    }
}
