/*
 * Forwards each test log string to one replaceable static callback, and drops it when none is set.
 */
using System;

namespace MinigameEngine
{
    public static class MiniGameEngineTestLogger
    {
        public static Action<string> TestLogReceived { get; set; }

        public static void AddTestLog(string log)
        {
            TestLogReceived?.Invoke(log);
        }
    }
}
