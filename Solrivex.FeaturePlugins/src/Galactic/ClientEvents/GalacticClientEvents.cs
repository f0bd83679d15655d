/*
 * Builds Galactic analytics events and sends them to the analytics service. Every event uses the
 * "galactic" event type, and each method picks the event name and value. Scene downloads,
 * indicator actions, popup actions and in-app clicks each have their own method, and all of them
 * pass false for both flags of TrackEvent.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Galactic.ClientEvents
{
    /// <summary>
    /// Sends the event's analytics under event type "galactic".
    /// </summary>
    public class GalacticClientEvents : IGalacticClientEvents
    {
        public const string EventType = "galactic";
        public const string SlotPanelEventName = "indicator";
        public const string DownloadEventName = "scene_download";

        private readonly IAnalyticsService _analyticsService;

        public GalacticClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The task URI goes into the additional parameters, and the elapsed time goes into the
        /// subfeature as milliseconds. Example: 1.5 s becomes "1500". DownloadIconSucceeded differs
        /// only in its event value.
        /// </summary>
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("failed")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()), false, false);
        }

        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, DownloadEventName)
                .WithEventValue("succeeded")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()), false, false);
        }

        /// <summary>
        /// The event value is the enum member's description text, not the member name.
        /// </summary>
        public void IndicatorEvent(GalacticPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        /// <summary>
        /// The popup's description becomes the event name. The optional additionalParams is passed
        /// on as it is, null included.
        /// </summary>
        public void PopupEvent(GalacticPopupName name, GalacticPopupEventValue eventValue, string additionalParams = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription())
                .WithAdditionalParams(additionalParams), false, false);
        }

        public void InappClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "inapp")
                .WithEventValue("clicked"), false, false);
        }
    }
}
