/*
 * Sends tournament analytics events through the injected analytics service, always with event type
 * "tournaments". Indicator events use the fixed name "indicator", and popup events take their name
 * from the popup enum. In both, the event value is the enum value's description text.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Tournaments.ClientEvents
{
    public class TournamentsClientEvents : ITournamentsClientEvents
    {
        public const string EventType = "tournaments";

        public const string SlotPanelEventName = "indicator";

        private readonly IAnalyticsService _analyticsService;

        public TournamentsClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The event value is eventName's description string, not its enum member name.
        /// </summary>
        public void IndicatorEvent(TournamentsPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName).WithEventValue(eventName.GetDescription()), false, false);
        }

        public void PopupEvent(TournamentsPopupName name, TournamentsPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription()).WithEventValue(eventValue.GetDescription()), false, false);
        }
    }
}
