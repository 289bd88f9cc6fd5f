// Stand-in for Entitas' reactive system: on Execute it hands the entities its collector gathered
// (those passing Filter) to Execute(List), then clears the collector. Also the SingleEntity helper.
using System.Collections.Generic;

namespace Entitas {

    /// <summary>
    /// Only Execute is offered; Entitas' reactive system also has Activate, Deactivate and Clear
    /// for its collector.
    /// </summary>
    public abstract class ReactiveSystem<TEntity> : IExecuteSystem where TEntity : class, IEntity {

        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context) {
            _collector = GetTrigger(context);
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);

        protected abstract bool Filter(TEntity entity);

        protected abstract void Execute(List<TEntity> entities);

        public void Execute() {
            if (_collector.collectedEntities.Count == 0) {
                return;
            }
            foreach (var entity in _collector.collectedEntities) {
                if (Filter(entity)) {
                    entity.Retain(this);
                    _buffer.Add(entity);
                }
            }
            _collector.ClearCollectedEntities();
            if (_buffer.Count == 0) {
                return;
            }
            try {
                Execute(_buffer);
            } finally {
                foreach (var entity in _buffer) {
                    entity.Release(this);
                }
                _buffer.Clear();
            }
        }
    }

    public static class CollectionExtension {

        /// <summary>The only element; throws unless the collection holds exactly one.</summary>
        public static T SingleEntity<T>(this ICollection<T> collection) {
            if (collection.Count != 1) {
                throw new EntitasException("Expected exactly one entity but found " + collection.Count + "!",
                    "Use SingleEntity only on collections with one entity.");
            }
            foreach (var item in collection) {
                return item;
            }
            return default(T);
        }
    }
}
