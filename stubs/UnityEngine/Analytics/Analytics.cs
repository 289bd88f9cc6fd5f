// Stand-in for Unity Analytics and PerformanceReporting: settings are held, events are printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok,
        AnalyticsDisabled
    }

    public static class Analytics
    {
        public static bool enabled { get; set; } = true;
        public static bool deviceStatsEnabled { get; set; } = true;
        public static bool limitUserTracking { get; set; }

        public static AnalyticsResult CustomEvent(string customEventName) => CustomEvent(customEventName, null);

        /// <summary>
        /// Only Ok or AnalyticsDisabled come back here; Unity also returns results such as
        /// TooManyItems for oversized event data.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            if (!enabled) return AnalyticsResult.AnalyticsDisabled;
            var data = eventData == null ? "" : " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value));
            Console.WriteLine("[Analytics] " + customEventName + data);
            return AnalyticsResult.Ok;
        }

        // A new launch starts with the settings' defaults.
        internal static void reset()
        {
            enabled = deviceStatsEnabled = PerformanceReporting.enabled = true;
            limitUserTracking = false;
        }
    }

    public static class PerformanceReporting
    {
        public static bool enabled { get; set; } = true;
    }
}
