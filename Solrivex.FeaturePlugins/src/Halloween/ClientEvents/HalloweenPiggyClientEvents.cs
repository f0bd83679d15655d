/*
 * Reports the piggy tutorial, main popup and info popup of the Halloween feature as analytics
 * events of type halloween. Each event has a fixed name and an event value and is passed to the
 * injected IAnalyticsService with both trailing arguments false.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Halloween.ClientEvents
{
    public class HalloweenPiggyClientEvents : IHalloweenPiggyClientEvents
    {
        public const string EventType = "halloween";
        public const string PiggyPopupEventName = "piggy_main";
        public const string PiggyInfoPopupEventName = "piggy_info";
        public const string PiggyTutorialEventName = "piggy_tutorial";
        private readonly IAnalyticsService _analyticsService;

        public HalloweenPiggyClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Unlike the other two methods, the event value here is the fixed text started rather than
        /// an enum description, so this method reports only a tutorial start.
        /// </summary>
        public void StartPiggyTutorial()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PiggyTutorialEventName)
                .WithEventValue("started"), false, false);
        }

        /// <summary>
        /// The popup value's description becomes the event value, under the name piggy_main.
        /// </summary>
        public void PiggyPopup(HalloweenPiggyPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PiggyPopupEventName)
                .WithEventValue(value.GetDescription()), false, false);
        }

        public void PiggyInfoPopup(HalloweenPiggyInfoPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PiggyInfoPopupEventName)
                .WithEventValue(value.GetDescription()), false, false);
        }
    }
}
