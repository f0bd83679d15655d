/*
 * Shared rule for whether a counter value should fire. The value fires if it appears in a
 * comma-separated list, or if it lies on the sequence min, min+each, min+2*each and so on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;

namespace Solrivex.Features.Triggers.Services
{
    public static class TriggerHelper
    {
        public static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(TriggerHelper));

        public static bool CheckCondition(int value, string list, int min, int each)
        {
            Log.Debug($"Checking condition for trigger value = {value}. List {list}; Min {min}; Each {each}");

            if (!string.IsNullOrWhiteSpace(list))
            {
                try
                {
                    // A single unparsable entry, such as the empty piece in "3,,5", throws, is
                    // logged and discards the whole list; the step rule below is still tried.
                    var l = list.Split(',').Select((s) => Convert.ToInt32(s)).ToList();
                    if (l.Contains(value))
                    {
                        Log.Debug("Value in list");
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Log.Error($"Exception parsing {list}", e);
                }
            }

            // An each value of 0 or less disables this rule. With min 3 and each 2, a value of 7
            // gives (7-3)%2 = 0 and fires, 8 gives 1 and does not, and 1 is below min and does
            // not.
            if (each > 0 && value >= min && (value - min)%each == 0)
            {
                Log.Debug($"Value = Min + X*Each");                    
                return true;
            }

            Log.Debug($"Condition check failed");
            return false;
        }
    }
}
