// Stand-in for DesperateDevs.Threading.Dispatcher: runs an action at once on its own thread, queues it
// from any other thread, and Run (on its thread) runs what was queued.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DesperateDevs.Threading {

    public class Dispatcher {

        readonly Thread _thread;
        readonly object _lock = new object();
        List<Action> _queue = new List<Action>();

        public Dispatcher(Thread thread) {
            _thread = thread;
        }

        public bool isOnThread { get { return Thread.CurrentThread == _thread; } }

        public void Queue(Action action) {
            if (isOnThread) {
                action();
            } else {
                lock (_lock) {
                    _queue.Add(action);
                }
            }
        }

        public void Run() {
            List<Action> actions;
            lock (_lock) {
                if (_queue.Count == 0) {
                    return;
                }
                actions = _queue;
                _queue = new List<Action>();
            }
            foreach (var action in actions) {
                action();
            }
        }
    }
}
