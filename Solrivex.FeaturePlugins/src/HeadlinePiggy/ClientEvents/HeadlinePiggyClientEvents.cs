/*
 * Sends analytics events for the piggy feature through IAnalyticsService. Each method builds a
 * FluentClientEvent from the caller's event type and one of three fixed event names, sets an event
 * value, and tracks it. The tutorial start always sends the value "started". The popup methods
 * send the description of the enum value passed in.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents
{
    public class HeadlinePiggyClientEvents : IHeadlinePiggyClientEvents
    {
        /// <summary>
        /// Public constants, so other types can use the same event names.
        /// </summary>
        public const string PiggyPopupEventName = "piggy_main";
        public const string PiggyInfoPopupEventName = "piggy_info";
        public const string PiggyTutorialEventName = "piggy_tutorial";

        private readonly IAnalyticsService _analyticsService;

        public HeadlinePiggyClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void StartPiggyTutorial(string eventType)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(eventType, PiggyTutorialEventName).WithEventValue("started"));
        }

        public void PiggyPopup(string eventType, HeadlinePiggyPopupEventValue value)
        {
            // GetDescription turns the enum member into the string sent as the event value.
            _analyticsService.TrackEvent(new FluentClientEvent(eventType, PiggyPopupEventName).WithEventValue(value.GetDescription()));
        }

        public void PiggyInfoPopup(string eventType, HeadlinePiggyInfoPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(eventType, PiggyInfoPopupEventName).WithEventValue(value.GetDescription()));
        }
    }
}
