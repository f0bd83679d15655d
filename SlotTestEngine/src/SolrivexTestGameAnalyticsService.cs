/*
 * Accepts analytics calls and records nothing. Every string-based TrackEvent overload, and
 * TrackScreen, builds a BaseClientEvent and passes it to the one-argument TrackEvent, whose body
 * is empty, so each event is discarded there. The remaining members throw NotImplementedException
 * when called.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics;

namespace SlotTestEngine
{
    internal class SolrivexTestGameAnalyticsService :  IAnalyticsService
    {
        public void TrackScreen(string screen)
        {
            // The screen name becomes the event name under the fixed category "Screen".
            TrackEvent(new BaseClientEvent("Screen", screen));
        }

        public void TrackEvent(string category, string name)
        {
            TrackEvent(new BaseClientEvent(category, name));
        }

        public void TrackEvent(string category, string name, string label)
        {
            // Only the category and name go into the event; the label is not passed on.
            TrackEvent(new BaseClientEvent(category, name));
        }

        public void TrackEvent(string category, string name, string label, int value)
        {
            // The label and value are left out of the event, as in the three-argument overload.
            TrackEvent(new BaseClientEvent(category, name));
        }

        public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized, bool forceFlush)
        {
            // ensureAuthorized is never read; only forceFlush decides whether the call reaches the
            // one-argument overload.
            if (forceFlush)
            {
                throw new NotImplementedException();
            }

            TrackEvent(clientEvent);
        }

        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "")
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// All forwarding overloads end here, and the event is dropped.
        /// </summary>
        public void TrackEvent(BaseClientEvent clientEvent)
        {
        }

        public void TrackEvent(AppsFlyerEvent evnt)
        {
            throw new NotImplementedException();
        }

        public void LogError(string message)
        {
            throw new NotImplementedException();
        }

        public void LogException(Exception ex)
        {
            throw new NotImplementedException();
        }
    }
}
