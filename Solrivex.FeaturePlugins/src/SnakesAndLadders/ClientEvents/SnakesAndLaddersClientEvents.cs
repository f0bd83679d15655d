/*
 * Sends analytics events to IAnalyticsService, all under the event type "snakes_and_ladders". Each
 * method builds a FluentClientEvent, sets its name and value, and passes it to TrackEvent with
 * both boolean flags set to false. Enum arguments become strings through GetDescription. Download
 * events also record the task URI as additional params and the elapsed milliseconds as the
 * subfeature.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using System;
using Solrivex.Shared.Utils;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents
{
    public class SnakesAndLaddersClientEvents : ISnakesAndLaddersClientEvents
    {
        public const string EventType = "snakes_and_ladders";
        public const string SlotPanelEventName = "indicator";
        public const string SlotPopupEventName = "popup";
        public const string DownloadEventName = "scene_download";

        private readonly IAnalyticsService _analyticsService;

        public SnakesAndLaddersClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The event name is always "indicator", and the enum's description becomes the event
        /// value.
        /// </summary>
        public void IndicatorEvent(SnakesAndLaddersPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()), false, false);
        }

        /// <summary>
        /// Unlike the other methods, the popup's own description is used as the event name, not a
        /// fixed constant.
        /// </summary>
        public void PopupEvent(SnakesAndLaddersPopupName name, SnakesAndLaddersPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription()), false, false);
        }

        /// <summary>
        /// TotalMilliseconds is a double converted with ToString, so a value of 1.5 seconds is sent
        /// as "1500".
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
        /// Uses the fixed name "inapp" and the fixed value "clicked", and adds no parameters.
        /// </summary>
        public void InappClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "inapp")
                .WithEventValue("clicked"), false, false);
        }
    }
}
