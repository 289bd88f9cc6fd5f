// Stand-in for Entitas' collector: gathers (and retains) the entities that enter or leave groups,
// created from a context with CreateCollector(matcher) or CreateCollector(matcher.Added()/Removed()).
using System.Collections.Generic;

namespace Entitas {

    public enum GroupEvent {
        Added,
        Removed
    }

    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity {

        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent) {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public interface ICollector<TEntity> where TEntity : class, IEntity {
        HashSet<TEntity> collectedEntities { get; }
        void ClearCollectedEntities();
    }

    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity {

        readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();

        /// <summary>
        /// Subscribes at once and has no Deactivate, while Entitas' collector subscribes through
        /// Activate and can stop with Deactivate. Entitas also throws when groups and groupEvents
        /// differ in length; here a shorter groupEvents fails with an index error instead.
        /// </summary>
        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents) {
            for (int i = 0; i < groups.Length; i++) {
                if (groupEvents[i] == GroupEvent.Added) {
                    groups[i].OnEntityAdded += addEntity;
                } else {
                    groups[i].OnEntityRemoved += addEntity;
                }
            }
        }

        public HashSet<TEntity> collectedEntities { get { return _collectedEntities; } }

        public void ClearCollectedEntities() {
            foreach (var entity in _collectedEntities) {
                entity.Release(this);
            }
            _collectedEntities.Clear();
        }

        void addEntity(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
            if (_collectedEntities.Add(entity)) {
                entity.Retain(this);
            }
        }
    }

    public static class CollectorContextExtension {

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher)
            where TEntity : class, IEntity {
            return context.CreateCollector(matcher.Added());
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers)
            where TEntity : class, IEntity {
            var groups = new IGroup<TEntity>[triggers.Length];
            var groupEvents = new GroupEvent[triggers.Length];
            for (int i = 0; i < triggers.Length; i++) {
                groups[i] = context.GetGroup(triggers[i].matcher);
                groupEvents[i] = triggers[i].groupEvent;
            }
            return new Collector<TEntity>(groups, groupEvents);
        }
    }

    public static class TriggerOnEventMatcherExtension {

        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
        }
    }
}
