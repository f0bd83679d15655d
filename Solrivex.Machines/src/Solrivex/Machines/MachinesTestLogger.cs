/*
 * Passes test log strings to whatever handler is set on TestLogReceived; if none is set,
 * AddTestLog does nothing.
 */
using System;

namespace Solrivex.Machines
{
    internal static class MachinesTestLogger
    {
        public static Action<string> TestLogReceived { get; set; }

        public static void AddTestLog(string log)
        {
            TestLogReceived?.Invoke(log);
        }
    }
}
