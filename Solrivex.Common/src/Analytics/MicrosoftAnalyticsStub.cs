/*
 * Implements IMicrosoftAnalytics with empty members, so every screen, event, timing, error,
 * exception and install call is accepted and ignored. Client events passed with ensureAuthorized
 * or forceFlush are dropped the same way. TrackInstallIfNeeded records nothing, so code that waits
 * on an install being reported sees no effect while this type is in use.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common.Analytics
{
    public class MicrosoftAnalyticsStub : IMicrosoftAnalytics
    {
        public void TrackScreen(string screen)
        {
        }

        public void TrackEvent(string category, string name)
        {
        }

        public void TrackEvent(string category, string name, string label)
        {
        }

        public void TrackEvent(string category, string name, string label, int value)
        {
        }

        public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
        {
        }

        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "")
        {
        }

        public void TrackEvent(AppsFlyerEvent evnt)
        {
        }

        public void LogError(string message)
        {
        }

        public void LogException(Exception ex)
        {
        }

        public void TrackInstallIfNeeded()
        {
        }
    }
}
