/*
 * Forwards each ITimeProvider member to the provider given at construction, adding nothing of its
 * own.
 */
using System;

public class TimeService : ITimeProvider
{
    private readonly ITimeProvider _timeProvider;
    public TimeService(ITimeProvider timeProvider)
    {
        _timeProvider = timeProvider;
    }
    public float time      => _timeProvider.time;
    public float deltaTime => _timeProvider.deltaTime;
    public DateTime now    => _timeProvider.now;
}
