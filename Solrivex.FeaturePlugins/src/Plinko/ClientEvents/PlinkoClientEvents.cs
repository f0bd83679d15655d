/*
 * Turns Plinko user and download activity into analytics events. Every method builds a
 * FluentClientEvent with type "plinko", an event name and an event value, then passes it to the
 * injected analytics service. Enum arguments become strings through GetDescription. Fixed names
 * are exposed as public constants, but "inapp" is written inline.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;
using System;

namespace Solrivex.FeaturePlugins.Plinko.ClientEvents
{
    public class PlinkoClientEvents : IPlinkoClientEvents
    {
        public const string EventType = "plinko";
        public const string PanelEventName = "panel";
        public const string BannerEventName = "banner";
        public const string DownloadEventName = "scene_download";
        public const string TooltipEventName = "tooltip";

        private readonly IAnalyticsService _analyticsService;

        public PlinkoClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The task URI goes into additional params and the elapsed time goes into the subfeature
        /// field as total milliseconds. For example, 1.5 seconds is recorded as "1500".
        /// </summary>
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("failed")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        /// <summary>
        /// Same shape as the failure event; only the event value differs.
        /// </summary>
        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("succeeded")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        public void BannerClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, BannerEventName)
                .WithEventValue("clicked"));
        }
        
        public void Panel(PlinkoPanelEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PanelEventName)
                .WithEventValue(value.GetDescription()));
        }
        
        /// <summary>
        /// Unlike the other methods, the event name comes from the popup enum rather than a
        /// constant. additionalParams defaults to null when the caller gives no extra detail.
        /// </summary>
        public void Popup(PlinkoPopup popup, PlinkoPopupValue value, string additionalParams = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, popup.GetDescription())
                .WithEventValue(value.GetDescription())
                .WithAdditionalParams(additionalParams));
        }
    
        public void Tooltip(PlinkoTooltip tooltip)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, TooltipEventName)
                .WithEventValue(tooltip.GetDescription()));
        }

        public void InappClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "inapp")
                .WithEventValue("clicked"));
        }
    }
}
