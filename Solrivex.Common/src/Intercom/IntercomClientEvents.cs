/*
 * Reports chat-related user actions to the analytics service as FluentClientEvent records, all
 * with the event type "intercom". The two external-browser actions share one event name and differ
 * only by event value. ChatOpened instead uses the description of the opened place as its event
 * name.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Intercom
{
    public class IntercomClientEvents : IIntercomClientEvents
    {
        public const string EventType = "intercom";
        public const string EventName = "external_browser";
        public const string EventValueButtonDisplayed = "button_displayed";
        public const string EventValueOpened = "opened";

        private readonly IAnalyticsService _analyticsService;

        public IntercomClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        
        public void ButtonDisplayed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventName).WithEventValue(EventValueButtonDisplayed));
        }

        public void ChatOpenedInExternalBrowser()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventName).WithEventValue(EventValueOpened));
        }
        
        /// <summary>
        /// The event name comes from GetDescription on the place, so changing that description
        /// changes what analytics receives.
        /// </summary>
        public void ChatOpened(IntercomPlace place)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, place.GetDescription()).WithEventValue(EventValueOpened));
        }
    }
}
