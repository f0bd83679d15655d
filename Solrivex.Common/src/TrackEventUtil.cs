/*
 * Shared static holders for start timestamps and for payment, login and launch context, read and
 * written from elsewhere in the app. GetTimeStamp converts the high-resolution Stopwatch counter
 * to milliseconds.
 */
using System.Diagnostics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;

namespace Solrivex.Common
{
    public static class TrackEventUtil
    {
        public static long StartGameTime;
        public static long StartLobbyTime;
        public static long StartInitInapps;
        public static long StartPaymentPage;
        public static long StartLoginTime;
        public static string PPInitiator;
        public static string PPInitiatorId;
        public static int PaymentPageId;
        public static LoginTrigger LoginTrigger;
        public static LaunchTrigger LaunchTrigger;

        public static long GetTimeStamp()
        {
            long timestamp = Stopwatch.GetTimestamp();
            long frequency = Stopwatch.Frequency;
            // Example: at a frequency of 10,000,000 ticks per second, a count of 25,000,000,000
            // gives 2,500,000 ms. Only differences between stamps are meaningful, since the
            // counter has no fixed starting point.
            return (long)(timestamp / (frequency / 1000.0));
        }
    }
}
