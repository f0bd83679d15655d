/*
 * Turns pirates feature actions into analytics events and sends each one through the injected
 * `IAnalyticsService`. Every event uses the type "pirates". It is built with `FluentClientEvent`,
 * with its name and value taken from constants, literals or enum descriptions. The download events
 * also carry the task URI and the elapsed time.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Pirates.ClientEvents
{
    public class PiratesClientEvents : IPiratesClientEvents
    {
        /// <summary>
        /// Shared event type for every event this class sends; only the event name and value vary.
        /// </summary>
        public const string EventType = "pirates";
        public const string SlotPanelEventName = "indicator";
        public const string SlotPopupEventName = "popup";
        public const string DownloadEventName = "scene_download";
        private readonly IAnalyticsService _analyticsService;

        public PiratesClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void IndicatorEvent(PiratesPanelEventValue eventName)
        {
            // The value is the enum member's description text, not its numeric value or its
            // identifier.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()));
        }

        public void PopupEvent(PiratesPopupName name, PiratesPopupEventValue eventValue)
        {
            // Unlike the indicator event, the event name here comes from the popup enum's
            // description, so each popup is tracked under its own name.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
               .WithEventValue(eventValue.GetDescription()));
        }
        
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            // The URI goes into the additional params and the duration goes into the subfeature
            // field as millisecond text. For example, 1.5 seconds is sent as "1500".
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("failed")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        /// <summary>
        /// Same layout as the failed download, with the value "succeeded".
        /// </summary>
        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("succeeded")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        public void InappClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "inapp")
               .WithEventValue("clicked"));
        }
    }
}
