/*
 * Holds app settings edited on a Unity asset, namely frame rate, logging host and port, and
 * exposes them read-only through IAppConfig.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/App Config")]
public class UnityAppConfig : ScriptableObject, IAppConfig
{
    public int targetFrameRate => _targetFrameRate;
    public string loggingHost => _loggingHost;
    public int loggingPort => _loggingPort;
    
    [SerializeField] int _targetFrameRate;
    [SerializeField] string _loggingHost;
    [SerializeField] int _loggingPort;
}
