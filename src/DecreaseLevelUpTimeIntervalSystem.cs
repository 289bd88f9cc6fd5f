/*
 * Counts the level-up time interval down by one on every execute while it exists. When it would go
 * below zero, it restarts at the configured forced interval.
 */
using Entitas;
using UnityEngine;

public sealed class DecreaseLevelUpTimeIntervalSystem : IExecuteSystem
{
    readonly Contexts _contexts;

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    public DecreaseLevelUpTimeIntervalSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    public void Execute()
    {
        if (_contexts.gameState.hasLevelUpTimeInterval)
        {
            int value = _contexts.gameState.levelUpTimeInterval.value - 1;
            // From 0 the next value would be -1, so the forced interval is stored instead; 0
            // itself is still stored for one execute.
            if (value < 0)
            {
                value = configService.gameConfig.levelUpForcedTimeInterval;
            }

            _contexts.gameState.ReplaceLevelUpTimeInterval(value);
        }
    }
}
