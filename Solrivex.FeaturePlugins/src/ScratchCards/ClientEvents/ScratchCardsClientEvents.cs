/*
 * Sends scratch-card analytics events through the injected analytics service. Every event shares
 * the "scratch_cards" event type. Each method sets the event name and value from enum descriptions
 * or fixed strings, and tracks one event per call.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.ScratchCards.ClientEvents
{
    public class ScratchCardsClientEvents : IScratchCardsClientEvents
    {
        private readonly IAnalyticsService _analyticsService;

        public const string EventType = "scratch_cards";
        public const string SlotPanelEventName = "indicator";
        public const string DownloadEventName = "scene_download";

        public ScratchCardsClientEvents(IAnalyticsService analyticsService)
        {
            this._analyticsService = analyticsService;
        }

        /// <summary>
        /// The event name is always "indicator"; only the value changes, taken from the passed
        /// enum's description.
        /// </summary>
        public void IndicatorEvent(ScratchCardsPanelEventValue eventName)
        {
            this._analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()));
        }
        
        /// <summary>
        /// Here the popup enum supplies the event name itself, so each popup is tracked under its
        /// own name within the shared type.
        /// </summary>
        public void PopupEvent(ScratchCardsPopupName name, ScratchCardsPopupEventValue eventValue)
        {
            this._analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription()));
        }

        public void InappClicked()
        {
            this._analyticsService.TrackEvent(
                new FluentClientEvent(EventType, "inapp").WithEventValue("clicked"));
        }
    }
}
