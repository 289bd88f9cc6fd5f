// Stand-in for Entitas' matcher: all-of / any-of / none-of component indices, compared by value so
// equal matchers share one group.
using System.Collections.Generic;
using System.Linq;

namespace Entitas {

    public interface IMatcher<TEntity> where TEntity : class, IEntity {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface IAnyOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity {
        Matcher<TEntity> NoneOf(params int[] indices);
        Matcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity {
        Matcher<TEntity> AnyOf(params int[] indices);
        Matcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers);
    }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity {

        static readonly int[] _none = new int[0];

        int[] _allOf = _none;
        int[] _anyOf = _none;
        int[] _noneOf = _none;
        int[] _indices;

        /// <summary>Only used when printing the matcher.</summary>
        public string[] componentNames { get; set; }

        public int[] indices {
            get {
                if (_indices == null) {
                    _indices = _allOf.Concat(_anyOf).Concat(_noneOf).Distinct().ToArray();
                }
                return _indices;
            }
        }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices) {
            return new Matcher<TEntity> { _allOf = normalize(indices) };
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) {
            return AllOf(merge(matchers));
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) {
            return new Matcher<TEntity> { _anyOf = normalize(indices) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) {
            return AnyOf(merge(matchers));
        }

        Matcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params int[] indices) {
            _anyOf = normalize(indices);
            _indices = null;
            return this;
        }

        Matcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params IMatcher<TEntity>[] matchers) {
            return ((IAllOfMatcher<TEntity>)this).AnyOf(merge(matchers));
        }

        public Matcher<TEntity> NoneOf(params int[] indices) {
            _noneOf = normalize(indices);
            _indices = null;
            return this;
        }

        public Matcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) {
            return NoneOf(merge(matchers));
        }

        public bool Matches(TEntity entity) {
            foreach (var index in _allOf) {
                if (!entity.HasComponent(index)) {
                    return false;
                }
            }
            if (_anyOf.Length > 0 && !_anyOf.Any(entity.HasComponent)) {
                return false;
            }
            foreach (var index in _noneOf) {
                if (entity.HasComponent(index)) {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj) {
            var other = obj as Matcher<TEntity>;
            return other != null
                && _allOf.SequenceEqual(other._allOf)
                && _anyOf.SequenceEqual(other._anyOf)
                && _noneOf.SequenceEqual(other._noneOf);
        }

        public override int GetHashCode() {
            int hash = 17;
            foreach (var index in _allOf) {
                hash = hash * 31 + index;
            }
            hash = hash * 31 + 1;
            foreach (var index in _anyOf) {
                hash = hash * 31 + index;
            }
            hash = hash * 31 + 2;
            foreach (var index in _noneOf) {
                hash = hash * 31 + index;
            }
            return hash;
        }

        public override string ToString() {
            return part("AllOf", _allOf) + part("AnyOf", _anyOf) + part("NoneOf", _noneOf);
        }

        string part(string name, int[] indices) {
            if (indices.Length == 0) {
                return "";
            }
            var names = indices.Select(i => componentNames != null && i < componentNames.Length ? componentNames[i] : i.ToString());
            return (name == "AllOf" ? "" : ".") + name + "(" + string.Join(", ", names) + ")";
        }

        static int[] normalize(IEnumerable<int> indices) {
            return indices.Distinct().OrderBy(i => i).ToArray();
        }

        /// <summary>
        /// Takes every index of every matcher, while Entitas throws unless each matcher passed in
        /// has exactly one index.
        /// </summary>
        static int[] merge(IMatcher<TEntity>[] matchers) {
            return matchers.SelectMany(m => m.indices).ToArray();
        }
    }
}
