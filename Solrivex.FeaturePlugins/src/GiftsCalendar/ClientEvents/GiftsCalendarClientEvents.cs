/*
 * Reports the gifts calendar popup to analytics. Each call builds a client event of type
 * gifts_calendar named calendar_popup, sets its value from the value's description, attaches any
 * additional data, and hands it to the analytics service with two false flags.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GiftsCalendar.ClientEvents
{
    public class GiftsCalendarClientEvents : IGiftsCalendarClientEvents
    {
        public const string EventType = "gifts_calendar";

        public const string EventNameMap = "calendar_popup";

        private readonly IAnalyticsService _analyticsService;

        public GiftsCalendarClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// additionalData defaults to null when the caller has nothing extra to attach.
        /// </summary>
        public void GiftsCalendarPopup(GiftsCalendarPopupEventValue value, string additionalData = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameMap)
                    .WithEventValue(value.GetDescription())
                    .WithAdditionalParams(additionalData),
                false,
                false
            );
        }
    }
}
