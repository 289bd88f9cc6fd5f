// Stand-in for DesperateDevs.Utils.ObjectPool: Get pops a pooled object or makes one with the factory;
// Push resets it (when a reset action is given) and keeps it for reuse.
using System;
using System.Collections.Generic;

namespace DesperateDevs.Utils {

    public class ObjectPool<T> {

        readonly Func<T> _factory;
        readonly Action<T> _reset;
        readonly Stack<T> _objects = new Stack<T>();

        public ObjectPool(Func<T> factory, Action<T> reset) {
            _factory = factory;
            _reset = reset;
        }

        public T Get() {
            return _objects.Count > 0 ? _objects.Pop() : _factory();
        }

        public void Push(T obj) {
            if (_reset != null) {
                _reset(obj);
            }
            _objects.Push(obj);
        }
    }
}
