/*
 * Reports each wheel display to analytics: ShowWheel builds one client event from the fixed type
 * and name constants, with the wheel index as its text value, so wheel 2 is tracked with value
 * "2".
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.GWheels.ClientEvents
{
    public class GWheelsClientEvents : IGWheelsClientEvents
    {
        public const string EventType = "g_wheels";
        public const string ShowWheelName = "show_wheel";
        
        private readonly IAnalyticsService _analytics;

        public GWheelsClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        public void ShowWheel(int wheelIndex)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, ShowWheelName).WithEventValue(wheelIndex.ToString()));
        }
    }
}
