/*
 * Forwards test log lines to one settable callback; with none set, lines are dropped.
 */
using System;
using Pulse;

namespace reelengine.pcl.src
{
    public static class ReelEngineTestLogger
    {
        public static Action<string> TestLogReceived { get; set; }

        public static void AddTestLog(string log)
        {
            TestLogReceived?.Invoke(log);
        }
    }
}
