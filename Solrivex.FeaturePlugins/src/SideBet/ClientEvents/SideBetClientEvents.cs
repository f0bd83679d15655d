/*
 * Sends side-bet analytics events through IAnalyticsService under the shared "side_bet" event
 * type. Popup events are keyed by the popup name's description, and panel events by the fixed name
 * "panel". Both carry the value's description plus optional extra data.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.SideBets.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SideBet.ClientEvents
{
    public class SideBetClientEvents : ISideBetClientEvents
    {
        public const string EventType = "side_bet";
        private const string PanelEventName = "panel";

        /// <summary>
        /// Stored without a null check, so a null service fails only when an event is first
        /// tracked.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        public SideBetClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void PopupEvent(SideBetPopupName name, SideBetPopupEventValue eventValue, string additionalData = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription())
                .WithAdditionalParams(additionalData), false, false);
        }

        /// <summary>
        /// additionalData is passed through as given, including null, and both methods pass the
        /// same two false flags to TrackEvent.
        /// </summary>
        public void PanelEvent(SideBetPanelEventValue eventValue, string additionalData = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PanelEventName)
                .WithEventValue(eventValue.GetDescription())
                .WithAdditionalParams(additionalData), false, false);
        }
    }
}
