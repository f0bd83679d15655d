/*
 * Sends analytics events of type free_spins_level_up through the injected IAnalyticsService.
 * Indicator events always carry the event name "indicator", while popup events take their name
 * from the popup enum; in both, the event value is the enum's GetDescription text.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents
{
    public class FreeSpinsLevelUpClientEvents : IFreeSpinsLevelUpClientEvents
    {
        public const string EventType = "free_spins_level_up";

        public const string SlotPanelEventName = "indicator";

        private readonly IAnalyticsService _analyticsService;

        public FreeSpinsLevelUpClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void IndicatorEvent(FreeSpinsLevelUpPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                    .WithEventValue(eventName.GetDescription()),
                false, false);
        }
        
        /// <summary>
        /// Both the name and the value come from enum descriptions, so changing a description
        /// changes the tracked data.
        /// </summary>
        public void PopupEvent(FreeSpinsLevelUpPopupName name, FreeSpinsLevelUpPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                    .WithEventValue(eventValue.GetDescription()), 
                false, false);
        }
    }
}
