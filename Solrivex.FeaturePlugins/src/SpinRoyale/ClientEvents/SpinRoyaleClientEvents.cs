/*
 * Sends an analytics event of type "spin_royale" named "indicator", with the description of the
 * given panel event value as its value, through the injected analytics service.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinRoyale.ClientEvents
{
    public class SpinRoyaleClientEvents : ISpinRoyaleClientEvents
    {
        public const string EventType = "spin_royale";

        public const string SlotPanelEventName = "indicator";

        private readonly IAnalyticsService _analyticsService;

        public SpinRoyaleClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void IndicatorEvent(SpinRoyalePanelEventValue eventName)
        {
            // A new event object is built on each call, so nothing is shared between reports.
            var clientEvent = new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription());

            _analyticsService.TrackEvent(clientEvent, false, false);
        }
    }
}
