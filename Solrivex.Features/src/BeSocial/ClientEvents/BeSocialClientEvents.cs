/*
 * Sends the social-connect popup's analytics events. Every method builds one FluentClientEvent
 * with the same type and name, sets its outcome value and the caller's initiator, and passes it to
 * the analytics service. Only TrackFail attaches extra data, which is the error text.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.BeSocial.ClientEvents
{
    /// <summary>
    /// Event Type = FB_Connect
    /// Event Name = 'FB_Connect' 
    /// Event value: "displayed", "closed", "guest", "fail", "cancelled", "success"
    /// </summary>
    public class BeSocialClientEvents : IBeSocialClientEvents 
    {
        /// <summary>
        /// Type and name hold the same string, but FluentClientEvent takes them as separate
        /// arguments.
        /// </summary>
        private const string EventType = "FB_Connect";
        private const string EventName = "FB_Connect";
        private const string EventValueDisplayed = "displayed";
        private const string EventValueClosed = "closed";
        private const string EventValueGuest = "guest";
        private const string EventValueFail = "fail";
        private const string EventValueCancelled = "cancelled";
        private const string EventValueSuccess = "success";

        private readonly IAnalyticsService _analytics;
        public BeSocialClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        /// <summary>
        /// BeSocialController calls this during initialization, so the initiator is whatever
        /// SetSharingTask stored before then, or null.
        /// </summary>
        public void TrackDisplayed(string initiator)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType,  EventName).WithEventValue(EventValueDisplayed).WithInitiator(initiator));
        }

        public void TrackClosed(string initiator)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType,  EventName).WithEventValue(EventValueClosed).WithInitiator(initiator));
        }

        public void TrackGuest(string initiator)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType,  EventName).WithEventValue(EventValueGuest).WithInitiator(initiator));
        }

        public void TrackSuccess(string initiator)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType,  EventName).WithEventValue(EventValueSuccess).WithInitiator(initiator));
        }

        /// <summary>
        /// When called from BeSocialController, the error is the caught exception's ToString
        /// output, which includes the message and stack trace, passed unchanged.
        /// </summary>
        public void TrackFail(string initiator, string error)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType,  EventName).WithEventValue(EventValueFail).WithInitiator(initiator).WithAdditionalParams(error));
        }

        /// <summary>
        /// Used when the Facebook login reports a user cancellation; the popup stays open
        /// afterwards.
        /// </summary>
        public void TrackCancelled(string initiator)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType,  EventName).WithEventValue(EventValueCancelled).WithInitiator(initiator));
        }
    }
}
