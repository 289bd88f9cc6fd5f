/*
 * Lets code on any thread queue actions that run on the thread that called Initialize; Update
 * drains the queue each frame on a GameObject kept across scene loads. Initialize must run first,
 * because Queue and isOnMainThread use the dispatcher it creates; later calls to Initialize are
 * ignored.
 */
using System;
using System.Threading;
using UnityEngine;
using DesperateDevs.Threading;

public class MainThreadDispatcher : MonoBehaviour
{
    static Dispatcher _dispatcher;
    static bool _isInitialized;

    public static bool isOnMainThread { get { return _dispatcher.isOnThread; } }

    public static void Initialize()
    {
        if (!_isInitialized)
        {
            _isInitialized = true;
            _dispatcher = new Dispatcher(Thread.CurrentThread);
            var go = new GameObject(typeof(MainThreadDispatcher).Name);
            go.AddComponent<MainThreadDispatcher>();
            GameObject.DontDestroyOnLoad(go);
        }
    }

    public static void Queue(Action action)
    {
        _dispatcher.Queue(action);
    }

    void Update()
    {
        _dispatcher.Run();
    }
}
