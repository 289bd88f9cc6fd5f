/*
 * Converts a running count of XP events into a level starting at 1, progress within that level,
 * and events still needed. Level k costs _targetEvents[k], and levels past the table reuse the
 * last entry. Init creates the single shared instance.
 */
using System;
using DG.Tweening;
using Entitas;
using UnityEngine;

public class XpLevelHelper {

    static XpLevelHelper _instance;
    readonly int[] _targetEvents;

    int _xpGains;
    int _xp;
    float _progress;
    int _remainingXpToNextLevel;
    int _maxXpGain;

    public XpLevelHelper(int[] targetEvents, int maxXpGain) {
        _targetEvents = targetEvents;
        _maxXpGain = maxXpGain;
    }

    public static XpLevelHelper instance { get { return _instance; } }

    public int xpGains { get { return _xpGains; } }
    public int xp { get { return _xp; } }
    public float progress { get { return _progress; } }
    public int remainingXpToNextLevel { get { return _remainingXpToNextLevel; } }

    public static void Init(int[] targetEvents, int maxXpGain) {
        _instance = new XpLevelHelper(targetEvents, maxXpGain);
    }

    /// <summary>
    /// Recomputes everything from zero on each call. With targets {3,5,10}, 9 events passes
    /// thresholds 3 and 8, giving level 3, progress (9 - 8) / (18 - 8) = 0.1 and 9 events
    /// remaining.
    /// </summary>
    public void SetTotalEvents(int totalEvents) {
        
        int lastXp = _xp;
        int xp = 0;
        int currPassedTargetEvents = 0;
        int nextTargetEvents = _targetEvents[xp];

        while (totalEvents >= nextTargetEvents) {
            
            xp += 1;

            if (xp < _targetEvents.Length - 1) {
                currPassedTargetEvents = nextTargetEvents;
                nextTargetEvents += _targetEvents[xp];
            } else {
                currPassedTargetEvents = nextTargetEvents;
                nextTargetEvents += _targetEvents[_targetEvents.Length - 1];
            }
        }

        if (_xp == 0) {
            _xp = xp + 1;
        } else {
            _xp = xp + 1;
            _xpGains = _xp - lastXp;
        }

        _progress = (float)(totalEvents - currPassedTargetEvents) / (nextTargetEvents - currPassedTargetEvents);
        _remainingXpToNextLevel = nextTargetEvents - totalEvents;
    }

    /// <summary>
    /// Returns the total at the start of the current level, dropping partial progress: with targets
    /// {3,5,10}, 9 events gives 8. State is untouched.
    /// </summary>
    public int GetTotalEventsWithLostProgress(int totalEvents) {

        int xp = 0;
        int currPassedTargetEvents = 0;
        int nextTargetEvents = _targetEvents[xp];

        while (totalEvents >= nextTargetEvents) {

            xp += 1;

            if (xp < _targetEvents.Length - 1) {
                currPassedTargetEvents = nextTargetEvents;
                nextTargetEvents += _targetEvents[xp];
            } else {
                currPassedTargetEvents = nextTargetEvents;
                nextTargetEvents += _targetEvents[_targetEvents.Length - 1];
            }
        }

        return currPassedTargetEvents;
    }

    /// <summary>
    /// Calls SetTotalEvents, so xp, progress and xpGains change too. The step is the remaining
    /// events minus ticksLeft, clamped to 1.._maxXpGain: with 9 remaining, 4 ticks and a max of 3,
    /// the step is min(3, max(1, 5)) = 3.
    /// </summary>
    public int GetTimeBasedXpStep(int ticksLeft, int totalEvents) {

        SetTotalEvents(totalEvents);

        return Math.Min(_maxXpGain, Math.Max(1, _remainingXpToNextLevel - ticksLeft));
    }
}
