/*
 * Config interface giving a target frame rate and a logging host and port.
 */
using GameKit;

[Config]
public interface IAppConfig
{
    int targetFrameRate { get; }
    string loggingHost { get; }
    int loggingPort { get; }
}
