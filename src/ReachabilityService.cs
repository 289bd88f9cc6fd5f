/*
 * Tracks network reachability in the app context. Starting sets it to None, then a coroutine loops
 * forever: it sends a GET to the host, marks Offline on a network or HTTP error and Online
 * otherwise, and waits 5 seconds before the next request.
 */
using System.Collections;
using DesperateDevs.Logging;
using DesperateDevs.Unity;
using UnityEngine;
using UnityEngine.Networking;

public class ReachabilityService
{
    readonly Contexts _contexts;
    readonly string   _host;
    
    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(ReachabilityService).FullName);

    public ReachabilityService(Contexts contexts, string host)
    {
        _contexts = contexts;
        _host = host;
    }

    public void StartCheckingReachability()
    {
        _contexts.app.SetReachability(Reachability.None);
        CoroutineRunner.Run<object>(checkReachability(), null);
    }

    IEnumerator checkReachability()
    {
        while (true)
        {
            // The using block disposes each request before the wait, so only one request exists at
            // a time.
            using (var www = UnityWebRequest.Get(_host))
            {
                yield return www.SendWebRequest();
                if (www.isNetworkError || www.isHttpError)
                {
                    // Comparing with the current value replaces and logs only on a change, so the
                    // first result always moves it off None.
                    if (_contexts.app.reachability.value != Reachability.Offline)
                    {
                        _logger.Info("Offline");
                        _contexts.app.ReplaceReachability(Reachability.Offline);
                    }
                }
                else
                {
                    if (_contexts.app.reachability.value != Reachability.Online)
                    {
                        _logger.Info("Online");
                        _contexts.app.ReplaceReachability(Reachability.Online);
                    }
                }
            }
            
            // The wait starts after the response, so checks are 5 seconds plus the request time
            // apart.
            yield return new WaitForSeconds(5f);
        }
    }
}
